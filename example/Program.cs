// Does the native caller's part: compiles a pattern, prints each match and its groups, then the
// text split on the pattern. Every struct and text comes from the module's heap, and what the
// example makes it destroys.
using System;
using System.Text;
using Anonymous;

internal static unsafe class Program
{
    private static int Main(string[] args)
    {
        // Any argument count other than two prints the usage and returns 2, kept apart from the 1
        // returned for a rejected pattern.
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example.exe PATTERN TEXT");
            return 2;
        }
        sbyte* pattern = Ansi(args[0]);
        sbyte* text = Ansi(args[1]);
        // Each wrapper is a single 4-byte word, so four bytes is the whole allocation; @new throws
        // OutOfMemoryException instead of returning null.
        CMRegex* re = (CMRegex*)Module.@new(4);
        try
        {
            Module.alk(re, pattern);
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }

        // bat points the word at a new one-byte block holding only the terminator, so value reads
        // as empty until it is written; this one string is reused for every match and group.
        ATL.CString* value = Module.bat((ATL.CString*)Module.@new(4));
        CMMatch* match = Module.arj(re, (CMMatch*)Module.@new(4), text);
        while (Module.aqt((CMGroup*)match))
        {
            Module.aqo((CMCapture*)match, value);
            Console.WriteLine("match \"{0}\" at {1}", new string(Module.bax(value)), Module.aqm((CMCapture*)match));
            CMGroupCollection* groups = Module.arc(match, (CMGroupCollection*)Module.@new(4));
            // Index 0 is skipped: with a count of 3 the loop prints groups 1 and 2.
            for (int i = 1; i < Module.aqv(groups); i++)
            {
                CMGroup* group = Module.aqy(groups, (CMGroup*)Module.@new(4), i);
                Module.aqo((CMCapture*)group, value);
                Console.WriteLine("  group {0}: \"{1}\"", i, new string(Module.bax(value)));
                Module.ali(group);
                Module.delete(group);
            }
            Module.alq(groups);
            Module.delete(groups);
            // The next match is made from the current one, so it is built before the current one
            // is destroyed; the last one, which ends the loop, is destroyed after it.
            CMMatch* next = Module.ara(match, (CMMatch*)Module.@new(4));
            Module.alp(match);
            Module.delete(match);
            match = next;
        }
        Module.alp(match);
        Module.delete(match);

        Console.WriteLine("split:");
        std.ey* pieces = Module.aro(re, (std.ey*)Module.@new(16), text);
        std.ey.iterator* it = Module.BstrVectorBegin(pieces, (std.ey.iterator*)Module.@new(4));
        for (uint i = 0; i < Module.BstrVectorSize(pieces); i++, Module.BstrIteratorIncrement(it))
        {
            Console.WriteLine("  \"{0}\"", new string(Module.bax(Module.BstrIteratorDereference(it))));
        }
        Module.BstrVectorDestroy(pieces);
        Module.delete(it);
        Module.delete(pieces);
        // baw frees the text the word points to, so it must run before delete releases the word
        // itself.
        Module.baw(value);
        Module.delete(value);
        Module.alo(re);
        Module.delete(re);
        Module.delete(text);
        Module.delete(pattern);
        return 0;
    }

    /// <summary>
    /// Encodes s with Encoding.Default and appends a zero byte, so "ab" gives the three bytes 0x61
    /// 0x62 0x00; a NUL character inside s ends the text early for any reader that stops at the
    /// first zero.
    /// </summary>
    private static sbyte* Ansi(string s)
    {
        byte[] bytes = Encoding.Default.GetBytes(s);
        byte* p = (byte*)Module.@new((uint)bytes.Length + 1);
        for (int i = 0; i < bytes.Length; i++)
            p[i] = bytes[i];
        p[bytes.Length] = 0;
        return (sbyte*)p;
    }
}
