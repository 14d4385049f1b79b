/*
 * Covers Module's low-level text and memory helpers: wide-to-ANSI conversion that uses an inline
 * buffer for short text, failure codes surfacing as .NET exceptions, a temporary buffer that moves
 * to the heap above 128 bytes, an interlocked pointer exchange, and a few copy and allocation
 * calls. Wide builds NUL-terminated UTF-16 text on the module heap, so the conversions read the
 * same kind of memory a native caller would pass.
 */
using System;
using System.Runtime.InteropServices;
using Anonymous;
using Xunit;

public unsafe class NativeTextTests
{
    /// <summary>
    /// Allocates (length + 1) * 2 bytes and ends the text with a zero unit; "hello" takes 12 bytes.
    /// </summary>
    private static ushort* Wide(string s)
    {
        ushort* text = (ushort*)Module.@new((uint)(s.Length + 1) * 2);
        for (int i = 0; i < s.Length; i++)
            text[i] = s[i];
        text[s.Length] = 0;
        return text;
    }

    [Fact]
    public void ConvertsWideTextInlineOrOnTheHeap()
    {
        ATL.CW2A* shortText = Module.aca(Native.New<ATL.CW2A>(), Wide("hello"));
        // For 5 characters acc points at the object's own m_pBuffer. 70 characters no longer fit
        // there, so the result points elsewhere but still holds the full text.
        Assert.Equal((long)&shortText->m_pBuffer, (long)Module.acc(shortText));
        Assert.Equal("hello", new string(Module.acc(shortText)));
        Module.acb(shortText);
        string text = new string('w', 70);
        ATL.CW2A* longText = Module.aca(Native.New<ATL.CW2A>(), Wide(text));
        Assert.NotEqual((long)&longText->m_pBuffer, (long)Module.acc(longText));
        Assert.Equal(text, new string(Module.acc(longText)));
        Module.acb(longText);
    }

    [Fact]
    public void RaisesHResultsAsExceptions()
    {
        // Converting ten euro signs is expected to fail, surfacing as a COMException whose
        // ErrorCode is 0x8007007A.
        var full = Assert.Throws<COMException>(() => { Module.aca(Native.New<ATL.CW2A>(), Wide(new string('€', 10))); });
        Assert.Equal(unchecked((int)0x8007007A), full.ErrorCode);
        Assert.Throws<OutOfMemoryException>(() => Module.yx(unchecked((int)Module.E_OUTOFMEMORY)));
        Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module.yx(unchecked((int)0x80004005))).ErrorCode);
    }

    [Fact]
    public void TempBufferIsInlineUpTo128BytesAndOnTheHeapAbove()
    {
        ATL.CTempBuffer* small = Native.New<ATL.CTempBuffer>();
        // With m_pStorage set to -1, abw still leaves aby reading 0. A 128-byte request is then
        // served from the inline m_pBuffer.
        small->m_pStorage = -1;
        Assert.Equal(0L, (long)Module.aby(Module.abw(small)));
        Assert.Equal((long)&small->m_pBuffer, (long)Module.abz(small, 128));
        Assert.Equal((long)&small->m_pBuffer, (long)Module.aby(small));
        Module.abx(small);
        ATL.CTempBuffer* big = Module.abw(Native.New<ATL.CTempBuffer>());
        // 129 bytes exceed the inline space, so storage lies elsewhere. Writing index 128 touches
        // the last requested byte before abx frees it.
        sbyte* storage = Module.abz(big, 129);
        Assert.NotEqual((long)&big->m_pBuffer, (long)storage);
        Assert.Equal((long)storage, (long)Module.aby(big));
        storage[128] = 1;
        Module.abx(big);
    }

    [Fact]
    public void StoresTheNTRoutine()
    {
        int* thunk = Native.New<int>();
        Module.yz((void**)thunk, (void*)0x1000, (void*)0x2000);
        Assert.Equal(0x2000, *thunk);
        // InterlockedExchangePointer returns the value already in thunk, 0x2000, while writing
        // 0x3000 in its place.
        Assert.Equal(0x2000L, (long)Module.InterlockedExchangePointer((void**)thunk, (void*)0x3000));
        Assert.Equal(0x3000, *thunk);
    }

    [Fact]
    public void CopiesSpansMakesArchiveNamesAndAllocates()
    {
        CFileTimeSpan* span = Native.New<CFileTimeSpan>();
        span->m_span = 123456789012L;
        Assert.Equal(123456789012L, Module.zm(Native.New<CFileTimeSpan>(), span)->m_span);
        CArchive* ar = Native.New<CArchive>();
        // The first 20 bytes are filled with 0x5A so the checks can confirm they are unchanged,
        // while the int at offset 20 is set and m_strFileName is an empty CString, later released
        // with baw.
        for (int i = 0; i < 20; i++)
            ((byte*)ar)[i] = 0x5A;
        Assert.Equal((long)ar, (long)Module.zn(ar, Native.New<CArchive>()));
        Assert.NotEqual(0, *(int*)((byte*)ar + 20));
        Assert.Equal("", Native.Text(&ar->m_strFileName));
        for (int i = 0; i < 20; i++)
            Assert.Equal(0x5A, ((byte*)ar)[i]);
        Module.baw(&ar->m_strFileName);
        // adp returns a non-null pointer, and the same one on each call.
        Assert.NotEqual(0L, (long)Module.adp());
        Assert.Equal((long)Module.adp(), (long)Module.adp());
        byte* p = (byte*)Module.yq(200);
        Assert.NotEqual(0L, (long)p);
        // Writing the last of the 200 bytes shows the whole block is usable before it is handed
        // back.
        p[199] = 7;
        Module.yr(p);
    }
}
