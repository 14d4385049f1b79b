// Stand-in for the ATL pieces the module uses: CString, CComBSTR, CComVariant, the COM
// smart pointers, CW2A, CTempBuffer, the safe-alloca node, IUnknown and the string manager.
using System.Runtime.InteropServices;
using System.Text;

namespace ATL
{
    /// <summary>
    /// CString: one 32-bit word holding the address of its null-terminated ANSI text.
    /// </summary>
    internal struct CString
    {
        private int m_pszData;
    }

    /// <summary>
    /// One word: a BSTR, the address of UTF-16 text with its byte length in the 4 bytes before it.
    /// </summary>
    internal struct CComBSTR
    {
        private int m_str;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComVariant
    {
    }

    // The smart pointers: one word, the interface pointer.
    internal struct ck
    {
        private int p;
    }

    internal struct cl
    {
        private int p;
    }

    internal struct cm
    {
        private int p;
    }

    internal struct ee
    {
        private int p;
    }

    internal struct ef
    {
        private int p;
    }

    internal struct IAtlStringMgr
    {
    }

    /// <summary>
    /// CW2A: the storage address, then the 128-byte inline buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CW2A
    {
        public int m_pStorage;
        public byte m_pBuffer;
    }

    /// <summary>
    /// CTempBuffer: the storage address, then the 128-byte inline buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CTempBuffer
    {
        public int m_pStorage;
        public byte m_pBuffer;
    }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
    internal struct f
    {
        public int m_nUsed;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct CAtlSafeAllocBufferNode
        {
            private int m_pNext;
        }
    }
}

namespace Anonymous
{
    /// <summary>
    /// A COM object as far as the smart pointers see it: its reference count.
    /// </summary>
    internal struct IUnknown
    {
        public int m_cRef;
    }

    internal static unsafe partial class Module
    {
        /// <summary>
        /// Constructs an empty CString.
        /// </summary>
        public static ATL.CString* bat(ATL.CString* @this)
        {
            *(int*)@this = (int)@new(1);
            *(byte*)*(int*)@this = 0;
            return @this;
        }

        public static ATL.CString* bav(ATL.CString* @this, ATL.CString* src)
        {
            *(int*)@this = 0;
            return bau(@this, src);
        }

        public static void baw(ATL.CString* @this)
        {
            free((void*)*(int*)@this);
            *(int*)@this = 0;
        }

        public static ATL.CString* bau(ATL.CString* @this, ATL.CString* src)
        {
            return ads(@this, new string(bax(src)));
        }

        /// <summary>
        /// Assigns a managed string, encoded in the default code page; null gives an empty string.
        /// </summary>
        public static ATL.CString* ads(ATL.CString* @this, string s)
        {
            byte[] bytes = Encoding.Default.GetBytes(s ?? "");
            byte* text = (byte*)@new((uint)bytes.Length + 1);
            Marshal.Copy(bytes, 0, (System.IntPtr)text, bytes.Length);
            text[bytes.Length] = 0;
            free((void*)*(int*)@this);
            *(int*)@this = (int)text;
            return @this;
        }

        /// <summary>
        /// The text of a CString.
        /// </summary>
        public static sbyte* bax(ATL.CString* @this)
        {
            return (sbyte*)*(int*)@this;
        }

        /// <summary>
        /// Compares like strcmp: below zero, zero or above zero.
        /// </summary>
        public static int bbe(ATL.CString* @this, sbyte* psz)
        {
            byte* a = (byte*)bax(@this), b = (byte*)psz;
            while (*a != 0 && *a == *b)
            {
                a++;
                b++;
            }
            return *a - *b;
        }

        /// <summary>
        /// A new copy of the BSTR, as an address; 0 for 0.
        /// </summary>
        public static int akp(ATL.CComBSTR* @this)
        {
            byte* str = (byte*)*(int*)@this;
            if (str == null)
                return 0;
            uint nBytes = *(uint*)(str - 4);
            byte* copy = (byte*)malloc(nBytes + 6);
            if (copy == null)
                return 0;
            memmove(copy, str - 4, nBytes + 6);
            return (int)(copy + 4);
        }

        public static ATL.ee* amh(ATL.ee* @this, int lp)
        {
            *(int*)@this = lp;
            if (lp != 0)
                ((IUnknown*)lp)->m_cRef++;
            return @this;
        }

        public static ATL.ef* amq(ATL.ef* @this, IUnknown* lp)
        {
            return (ATL.ef*)amh((ATL.ee*)@this, (int)lp);
        }

        public static void amk(ATL.ef* @this)
        {
            if (*(int*)@this != 0)
                ((IUnknown*)*(int*)@this)->m_cRef--;
        }
    }
}
