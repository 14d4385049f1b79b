/*
 * Tests Module's error-message holders, which keep their text in a std::basic_string at the start
 * of the object or at a fixed offset, read back through bbc. Each test writes text with bba, asks
 * a Module call to copy or expose it, and checks both the result and that destroying one copy
 * leaves the other intact.
 */
using Anonymous;
using Xunit;

public unsafe class ErrorTextTests
{
    [Fact]
    public void CopiesAndDestroysAnErrorString()
    {
        ErrorString* a = Native.New<ErrorString>();
        Module.bba((std.basic_string*)a, Native.Ansi("boom"));
        ErrorString* b = Module.ajy(Native.New<ErrorString>(), a);
        // The copy must own a separate character buffer, so the pointers differ and b's text stays
        // readable after a is destroyed.
        Assert.NotEqual((long)Module.bbc((std.basic_string*)a), (long)Module.bbc((std.basic_string*)b));
        Module.akb(a);
        // akb nulls the destroyed string's buffer pointer, so a later read sees 0.
        Assert.Equal(0L, (long)Module.bbc((std.basic_string*)a));
        Assert.Equal("boom", new string(Module.bbc((std.basic_string*)b)));
        Module.akb(b);
    }

    [Fact]
    public void ReadsErrorTextAndItsSignedCode()
    {
        ErrorText* t = Native.New<ErrorText>();
        Module.bba((std.basic_string*)t, Native.Ansi("bad"));
        *((byte*)t + 28) = 5;
        ErrorString* what = Module.ajz(t, Native.New<ErrorString>());
        Assert.Equal("bad", new string(Module.bbc((std.basic_string*)what)));
        Assert.Equal(5, Module.aka(t));
        *((byte*)t + 28) = 0xFF;
        Assert.Equal(-1, Module.aka(t));
        Module.akb(what);
        Module.akb((ErrorString*)t);
    }

    [Fact]
    public void ReadsOleDbAccessAndLogicErrorMessages()
    {
        OleDbAccess* access = Native.New<OleDbAccess>();
        // An OleDbAccess keeps its message 4 bytes in, and apd copies it into a new basic_string
        // that the caller frees with bay.
        Module.bba((std.basic_string*)((byte*)access + 4), Native.Ansi("no access"));
        std.basic_string* what = Module.apd(access, Native.New<std.basic_string>());
        Assert.Equal("no access", new string(Module.bbc(what)));
        Module.bay(what);
        std.logic_error* error = Native.New<std.logic_error>();
        Module.bba(&error->_Str, Native.Ansi("out of range"));
        Assert.Equal("out of range", new string(Module.adv(error)));
        Module.bay(&error->_Str);
    }

    [Fact]
    public void ComparesACStringWithText()
    {
        ATL.CString* s = Module.ads(Native.CString(), "abc");
        // ajc compares the whole text, so abd, which differs only in its last character, is
        // unequal.
        Assert.True(Module.ajc(s, Native.Ansi("abc")));
        Assert.False(Module.ajc(s, Native.Ansi("abd")));
        Module.baw(s);
    }
}
