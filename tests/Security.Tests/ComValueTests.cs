/*
 * Exercises Module's copy routines for ATL.CComBSTR, ATL.CComVariant and two pairs of
 * pointer-holding types by laying out their memory by hand. Each test writes a raw pointer or
 * value into a Native.New block, calls the copy, and inspects the result through pointer casts.
 * Pointers are stored and read as int, so the tests assume 32-bit layouts.
 */
using Anonymous;
using Xunit;

public unsafe class ComValueTests
{
    [Fact]
    public void CopiesABstr()
    {
        string text = "héllo";
        // Lays out BSTR-style memory: a 4-byte byte count, the UTF-16 characters, then a 2-byte
        // terminator. For five characters that is 4 + 10 + 2 = 16 bytes, and src points past the
        // count at the characters.
        byte* block = (byte*)Module.@new((uint)(4 + text.Length * 2 + 2));
        *(int*)block = text.Length * 2;
        char* chars = (char*)(block + 4);
        for (int i = 0; i < text.Length; i++)
            chars[i] = text[i];
        ATL.CComBSTR* src = Native.New<ATL.CComBSTR>();
        *(int*)src = (int)chars;
        ATL.CComBSTR* copy = Module.ako(Native.New<ATL.CComBSTR>(), src);
        Assert.False(Module.akq(copy));
        // The copy must hold its own buffer rather than chars, yet carry the same text and the
        // same 10-byte length prefix just before it.
        Assert.NotEqual((int)chars, *(int*)copy);
        Assert.Equal(text, new string((char*)*(int*)copy));
        Assert.Equal(text.Length * 2, *(int*)(*(int*)copy - 4));
        // Copying a CComBSTR whose pointer is zero gives a copy for which akq reports true.
        Assert.True(Module.akq(Module.ako(Native.New<ATL.CComBSTR>(), Native.New<ATL.CComBSTR>())));
    }

    [Fact]
    public void CopiesAVariantOrRecordsTheError()
    {
        tagVARIANT* src = Native.New<tagVARIANT>();
        src->vt = 3;
        src->value = 42;
        // akr carries vt 3 and the value 42 over unchanged.
        tagVARIANT* copy = (tagVARIANT*)Module.akr(Native.New<ATL.CComVariant>(), (ATL.CComVariant*)src);
        Assert.Equal(3, copy->vt);
        Assert.Equal(42L, copy->value);
        // With src's vt set to 0x7FFF, akt does not throw; instead copy is left with vt 10 and
        // 0x80020008 in the int at offset 8.
        src->vt = 0x7FFF;
        Module.akt((ATL.CComVariant*)copy, src);
        Assert.Equal(10, *(short*)copy);
        Assert.Equal(unchecked((int)0x80020008), *(int*)((byte*)copy + 8));
    }

    [Fact]
    public void InterfacePointerCopiesCountReferences()
    {
        IUnknown* unknown = Native.New<IUnknown>();
        ATL.ck* src = Native.New<ATL.ck>();
        *(int*)src = (int)unknown;
        // After both copies the shared object's m_cRef reads 2, and after akn on each copy it
        // reads 0.
        ATL.ck* a = Module.akl(Native.New<ATL.ck>(), src);
        ATL.cl* b = Module.akm(Native.New<ATL.cl>(), (ATL.cl*)src);
        Assert.Equal((int)unknown, *(int*)a);
        Assert.Equal((int)unknown, *(int*)b);
        Assert.Equal(2, unknown->m_cRef);
        Module.akn((ATL.cm*)a);
        Module.akn((ATL.cm*)b);
        Assert.Equal(0, unknown->m_cRef);
        // The same copy-then-akn round trip on a source holding zero must complete without error.
        Module.akn((ATL.cm*)Module.akl(Native.New<ATL.ck>(), Native.New<ATL.ck>()));
    }

    [Fact]
    public void SharedStringCopiesCountReferences()
    {
        // The block's leading int is set to 1, and each of the two copies raises it, giving 3. anj
        // on a zeroes a's pointer, and after anj on b the count is back to 1.
        int* block = (int*)Module.@new(8);
        *block = 1;
        ei* src = Native.New<ei>();
        *(int*)src = (int)block;
        ei* a = Module.aml(Native.New<ei>(), src);
        cs* b = Module.akv(Native.New<cs>(), (cs*)src);
        Assert.Equal((int)block, *(int*)a);
        Assert.Equal((int)block, *(int*)b);
        Assert.Equal(3, *block);
        Module.anj(a);
        Assert.Equal(0, *(int*)a);
        Module.anj((ei*)b);
        Assert.Equal(1, *block);
    }
}
