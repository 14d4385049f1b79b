// Stand-in for the Win32 and OLE calls the module makes: the last error of this thread, the
// Windows version, interlocked exchange, wide string length and conversion, and VariantCopy.
using System;
using System.Text;
using System.Threading;

namespace Anonymous;

/// <summary>
/// A VARIANT: 16 bytes, the type tag at offset 0 and the value at offset 8.
/// </summary>
internal struct tagVARIANT
{
    public ushort vt;
    private ushort wReserved1, wReserved2, wReserved3;
    public long value;
}

internal static partial class Module
{
    public const uint E_OUTOFMEMORY = 0x8007000E;
    public const int FACILITY_WIN32 = 7;
    private const uint ERROR_INSUFFICIENT_BUFFER = 122;
    private const int DISP_E_BADVARTYPE = unchecked((int)0x80020008);

    [ThreadStatic]
    private static uint s_dwLastError;

    public static uint GetLastError()
    {
        return s_dwLastError;
    }

    /// <summary>
    /// Windows 6.1 of the NT family: the high bit is clear.
    /// </summary>
    public static uint GetVersion()
    {
        return 0x1DB10106;
    }

    public static unsafe int InterlockedExchange(int* target, void* value)
    {
        return Interlocked.Exchange(ref *target, (int)value);
    }

    public static unsafe int lstrlenW(ushort* psz)
    {
        int n = 0;
        while (psz[n] != 0)
            n++;
        return n;
    }

    /// <summary>
    /// Encodes srcCount characters in the default code page at the address dst.
    /// </summary>
    public static unsafe int WideCharToMultiByte(uint cp, uint flags, ushort* src, int srcCount,
                                                 int dst, int dstSize, int defaultChar, int usedDefault)
    {
        byte[] bytes = Encoding.Default.GetBytes(new string((char*)src, 0, srcCount));
        if (bytes.Length > dstSize)
        {
            s_dwLastError = ERROR_INSUFFICIENT_BUFFER;
            return 0;
        }
        for (int i = 0; i < bytes.Length; i++)
            ((byte*)dst)[i] = bytes[i];
        return bytes.Length;
    }

    /// <summary>
    /// Clears the target, then copies the variant: a BSTR is duplicated, an interface gains a
    /// reference, a decimal or a by-reference variant is copied as it stands. A type it does not
    /// know leaves the target alone.
    /// </summary>
    public static unsafe int VariantCopy(tagVARIANT* pDest, tagVARIANT* pSrc)
    {
        // VT_BYREF (0x4000) is taken with any known type under it, and with a variant.
        switch (pSrc->vt & ~0x4000)
        {
            case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8: case 9: case 10:
            case 11: case 13: case 14: case 16: case 17: case 18: case 19: case 20: case 21: case 22: case 23:
            case 12 when (pSrc->vt & 0x4000) != 0:
                break;
            default:
                return DISP_E_BADVARTYPE;
        }
        int old = *(int*)&pDest->value;
        if (pDest->vt == 8 && old != 0)
            free((byte*)old - 4);
        else if ((pDest->vt == 9 || pDest->vt == 13) && old != 0)
            ((IUnknown*)old)->m_cRef--;
        *pDest = *pSrc;
        int value = *(int*)&pSrc->value;
        if (pSrc->vt == 8)
            pDest->value = akp((ATL.CComBSTR*)&pSrc->value);
        else if ((pSrc->vt == 9 || pSrc->vt == 13) && value != 0)
            ((IUnknown*)value)->m_cRef++;
        return 0;
    }
}
