/*
 * Tests Module's wrappers over .NET regular expressions: matching and stepping through successive
 * matches, matching from a start position or within a range, static calls that take input before
 * pattern, match collections, splitting, replacing, group names and numbers, and groups with their
 * captures. Inputs are ANSI strings from Native.Ansi. Text results come back in CStrings and list
 * results in vectors read through the BstrVector and IntVector calls. Each wrapper is released by
 * its own Module call, with the regex last.
 */
using System;
using System.Collections.Generic;
using Anonymous;
using Xunit;

public unsafe class RegexTests
{
    /// <summary>
    /// Strings copies every element reached from BstrVectorBegin into a list and checks that the
    /// iterator ends exactly at the end position. It then destroys the vector and confirms its size
    /// is 0, so the caller's vector is spent afterwards.
    /// </summary>
    private static List<string> Strings(std.ey* v)
    {
        var items = new List<string>();
        std.ey.iterator* it = Native.New<std.ey.iterator>();
        std.ey.iterator* end = Native.New<std.ey.iterator>();
        Module.BstrVectorBegin(v, it);
        Module.BstrVectorEnd(v, end);
        for (uint i = 0; i < Module.BstrVectorSize(v); i++, Module.BstrIteratorIncrement(it))
            items.Add(Native.Text(Module.BstrIteratorDereference(it)));
        Assert.True(Module.BstrConstIteratorEquals((std.ey.const_iterator*)it, (std.ey.const_iterator*)end));
        Module.BstrVectorDestroy(v);
        Assert.Equal(0u, Module.BstrVectorSize(v));
        return items;
    }

    [Fact]
    public void MatchesAndWalksTheNextMatches()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi(@"\d+"));
        CMMatch* m = Module.arj(re, Native.New<CMMatch>(), Native.Ansi("a12b345c6"));
        var found = new List<string>();
        // aqt stays true while the match succeeded. Each pass records value@index+length, then ara
        // yields the next match into a new block and the old one is freed. The final, failed match
        // is freed after the loop. For a12b345c6 this gives 12 at 1 length 2, 345 at 4 length 3,
        // and 6 at 8 length 1.
        while (Module.aqt((CMGroup*)m))
        {
            ATL.CString* value = Native.CString();
            Module.aqo((CMCapture*)m, value);
            found.Add(Native.Text(value) + "@" + Module.aqm((CMCapture*)m) + "+" + Module.aqn((CMCapture*)m));
            CMMatch* next = Module.ara(m, Native.New<CMMatch>());
            Module.alp(m);
            m = next;
        }
        Module.alp(m);
        Assert.Equal(new[] { "12@1+2", "345@4+3", "6@8+1" }, found);
        // The optional int is a start position: from index 2 of x9y only y remains, so \d+ finds
        // nothing.
        Assert.True(Module.arl(re, Native.Ansi("x9")));
        Assert.False(Module.arl(re, Native.Ansi("x9y"), 2));
        Module.alo(re);
    }

    [Fact]
    public void MatchesFromAPositionInARangeAndStatically()
    {
        CMRegex* re = Module.ari(Native.New<CMRegex>(), Native.Ansi("[a-c]+"), (int)System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        ATL.CString* value = Native.CString();
        // Starting at index 2 of ABxcab skips AB, so the first case-insensitive run is cab.
        Module.aqo((CMCapture*)Module.arj(re, Native.New<CMMatch>(), Native.Ansi("ABxcab"), 2), value);
        Assert.Equal("cab", Native.Text(value));
        // With start 3 and length 2, only bc of xxabcab is searched.
        Module.aqo((CMCapture*)Module.arj(re, Native.New<CMMatch>(), Native.Ansi("xxabcab"), 3, 2), value);
        Assert.Equal("bc", Native.Text(value));
        // The static overloads take input first, then pattern. ark's last argument is the options
        // value: 1 is IgnoreCase, which lets ab match AB.
        Module.aqo((CMCapture*)Module.arj(Native.New<CMMatch>(), Native.Ansi("k=42;"), Native.Ansi(@"\d+")), value);
        Assert.Equal("42", Native.Text(value));
        Module.aqo((CMCapture*)Module.ark(Native.New<CMMatch>(), Native.Ansi("xABy"), Native.Ansi("ab"), 1), value);
        Assert.Equal("AB", Native.Text(value));
        Assert.True(Module.arl(Native.Ansi("abc"), Native.Ansi("^a")));
        Module.alo(re);
    }

    [Fact]
    public void CountsAllMatches()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi("o"));
        CMMatchCollection* all = Module.arm(re, Native.New<CMMatchCollection>(), Native.Ansi("foo boo"));
        // o occurs four times in foo boo, but from start 3 only the two in boo remain. are and arf
        // read 1 and 0, the same pair seen for the group and capture collections.
        Assert.Equal(4, Module.ard(all));
        Assert.Equal(1, Module.are(all));
        Assert.Equal(0, Module.arf(all));
        Assert.Equal(2, Module.ard(Module.arm(re, Native.New<CMMatchCollection>(), Native.Ansi("foo boo"), 3)));
        Assert.Equal(1, Module.ard(Module.arm(Native.New<CMMatchCollection>(), Native.Ansi("a1b"), Native.Ansi(@"\d"))));
        Module.arn(all);
        Module.alo(re);
    }

    [Fact]
    public void AnInvalidPatternThrows()
    {
        // An unclosed group makes construction throw ArgumentException or a subtype of it.
        Assert.ThrowsAny<ArgumentException>(() => { Module.alk(Native.New<CMRegex>(), Native.Ansi("(a")); });
    }

    [Fact]
    public void SplitsIntoAVectorOfCStrings()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi(","));
        // Adjacent commas give an empty piece. With count 2 the split stops after the first comma,
        // leaving ,b,c whole.
        Assert.Equal(new[] { "a", "", "b", "c" }, Strings(Module.aro(re, Native.New<std.ey>(), Native.Ansi("a,,b,c"))));
        Assert.Equal(new[] { "a", ",b,c" }, Strings(Module.aro(re, Native.New<std.ey>(), Native.Ansi("a,,b,c"), 2)));
        Assert.Equal(new[] { "x", "y" }, Strings(Module.aro(Native.New<std.ey>(), Native.Ansi("x1y"), Native.Ansi(@"\d"))));
        // arp takes options last, and 1 makes x match X.
        Assert.Equal(new[] { "p", "q" }, Strings(Module.arp(Native.New<std.ey>(), Native.Ansi("pXq"), Native.Ansi("x"), 1)));
        Module.alo(re);
    }

    [Fact]
    public void ReplacesAllCappedStaticallyAndWithOptions()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi("-"));
        ATL.CString* what = Native.CString();
        // The optional count caps replacements, so 1 changes only the first dash. The static form
        // accepts $2 and $1 to swap the captured digits.
        Assert.Equal("a+b+c", Native.Text(Module.arr(re, what, Native.Ansi("a-b-c"), Native.Ansi("+"))));
        Assert.Equal("a+b-c", Native.Text(Module.arr(re, what, Native.Ansi("a-b-c"), Native.Ansi("+"), 1)));
        Assert.Equal("2-1", Native.Text(Module.arr(what, Native.Ansi("1-2"), Native.Ansi(@"(\d)-(\d)"), Native.Ansi("$2-$1"))));
        // With options 1 both A's match a, giving _b_.
        Assert.Equal("_b_", Native.Text(Module.ars(what, Native.Ansi("AbA"), Native.Ansi("a"), Native.Ansi("_"), 1)));
        Module.baw(what);
        Module.alo(re);
    }

    [Fact]
    public void ListsGroupNamesAndNumbers()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi(@"(?<y>\d+)-(\d+)"));
        // Names list the unnamed groups by number, 0 and 1, before the named group y. Numbers run
        // 0, 1, 2 because .NET numbers named groups after unnamed ones.
        Assert.Equal(new[] { "0", "1", "y" }, Strings(Module.aru(re, Native.New<std.ey>())));
        std.ez* numbers = Module.arv(re, Native.New<std.ez>());
        std.ez.iterator* it = Module.IntVectorBegin(numbers, Native.New<std.ez.iterator>());
        var found = new List<int>();
        for (uint i = 0; i < Module.IntVectorSize(numbers); i++, Module.IntIteratorIncrement(it))
            found.Add(*Module.IntIteratorDereference(it));
        Assert.Equal(new[] { 0, 1, 2 }, found);
        Module.IntVectorDestroy(numbers);
        ATL.CString* name = Native.CString();
        // arw maps number 2 to y and returns empty text for a number with no group, such as 7.
        Assert.Equal("y", Native.Text(Module.arw(re, name, 2)));
        Assert.Equal("", Native.Text(Module.arw(re, name, 7)));
        Module.alo(re);
    }

    [Fact]
    public void WalksGroupsAndCaptures()
    {
        CMRegex* re = Module.alk(Native.New<CMRegex>(), Native.Ansi(@"(?<w>\w)+ (\d)"));
        CMMatch* m = Module.arj(re, Native.New<CMMatch>(), Native.Ansi("abc 7"));
        CMGroupCollection* groups = Module.arc(m, Native.New<CMGroupCollection>());
        // The groups are the whole match, the unnamed digit group and w, so the count is 3.
        Assert.Equal(3, Module.aqv(groups));
        Assert.Equal(1, Module.aqw(groups));
        Assert.Equal(0, Module.aqx(groups));
        ATL.CString* value = Native.CString();
        CMGroup* digit = Module.aqy(groups, Native.New<CMGroup>(), 1);
        Module.aqo((CMCapture*)digit, value);
        Assert.Equal("7", Native.Text(value));
        CMGroup* word = Module.aqy(groups, Native.New<CMGroup>(), Native.Ansi("w"));
        // w repeats over abc, so it holds three captures and its own value is the last one, c. A
        // name with no group yields a group whose aqt is false.
        Assert.True(Module.aqt(word));
        CMCaptureCollection* captures = Module.aqu(word, Native.New<CMCaptureCollection>());
        Assert.Equal(3, Module.aqp(captures));
        Assert.Equal(1, Module.aqq(captures));
        Assert.Equal(0, Module.aqr(captures));
        Module.aqo((CMCapture*)word, value);
        Assert.Equal("c", Native.Text(value));
        Assert.False(Module.aqt(Module.aqy(groups, Native.New<CMGroup>(), Native.Ansi("nope"))));
        // Captures, groups and the group collection are released before the match they came from.
        Module.alr(captures);
        Module.ali(word);
        Module.ali(digit);
        Module.alq(groups);
        Module.alp(m);
        Module.alo(re);
    }
}
