/*
 * Exercises the generic object wrapper and the exception wrappers. Objects are compared by value,
 * printed, typed, tested for emptiness and assigned. The message, source, help link and parameter
 * name are read out of the exceptions. One CString receives every text result and is released
 * before the remaining wrappers.
 */
using System;
using Anonymous;
using Xunit;

public unsafe class ObjectTests
{
    [Fact]
    public void ComparesPrintsTypesAndAssignsObjects()
    {
        CMObject* a = Module.zp(Native.New<CMObject>(), (object)"abc");
        // A separate string instance with the same characters still compares equal, so both ahn
        // and CMObjectEquals compare values, not references.
        CMObject* same = Module.zp(Native.New<CMObject>(), (object)new string("abc".ToCharArray()));
        CMObject* other = Module.zp(Native.New<CMObject>(), (object)42);
        Assert.Equal(1, Module.ahn(a, same));
        Assert.Equal(1, Module.CMObjectEquals(a, same));
        Assert.Equal(0, Module.ahn(a, other));
        Assert.Equal(0, Module.CMObjectEquals(a, other));
        ATL.CString* text = Native.CString();
        Assert.Equal("42", Native.Text(Module.aho(other, text)));
        Assert.Equal("Int32", Native.Text(Module.ahp(other, text)));
        // A wrapper built with no object counts as empty for ahq. After ahm assigns other to it,
        // it compares equal to other.
        CMObject* empty = Module.zp(Native.New<CMObject>());
        Assert.Equal(1, Module.ahq(empty));
        Assert.Equal(0, Module.ahq(a));
        Module.ahm(empty, other);
        Assert.Equal(1, Module.ahn(empty, other));
        CMObject* copy = Module.zp(Native.New<CMObject>(), a);
        Module.zs(a);
        // a's handle reads 0 once released, yet copy still prints abc, so copy does not depend on
        // a's handle.
        Assert.Equal(0, *(int*)a);
        Assert.Equal("abc", Native.Text(Module.aho(copy, text)));
        Module.baw(text);
        Module.zs(copy);
        Module.zs(empty);
        Module.zs(other);
        Module.zs(same);
    }

    [Fact]
    public void ReadsAnExceptionAndAnArgumentException()
    {
        var error = new InvalidOperationException("broken") { Source = "unit", HelpLink = "http://help/x" };
        CMException* e = Module.zr(Native.New<CMException>(), error);
        ATL.CString* text = Native.CString();
        Assert.Equal("broken", Native.Text(Module.ahs(e, text)));
        Assert.Equal("unit", Native.Text(Module.aht(e, text)));
        Assert.Equal("http://help/x", Native.Text(Module.ahr(e, text)));
        CMArgumentException* arg = Module.zt(Native.New<CMArgumentException>(), new ArgumentException("bad value", "count"));
        Assert.Equal("count", Native.Text(Module.ahv(arg, text)));
        // StartsWith is used because ArgumentException appends the parameter name to its message.
        Assert.StartsWith("bad value", Native.Text(Module.ahu(arg, text)));
        Module.baw(text);
        Module.zu(e);
        Module.zs((CMObject*)arg);
    }
}
