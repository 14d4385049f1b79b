// Stand-in for the C++ standard library types the module uses: std::string (basic_string, 28
// bytes), logic_error, the vectors and their allocators and iterators, the iterator tags, and the
// stream sentries.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// std::string: 28 bytes; here the text lives on the heap and its address is the first word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct basic_string
    {
        private int m_pText;
    }

    /// <summary>
    /// The message string is at byte 12.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct logic_error
    {
        [FieldOffset(12)]
        public basic_string _Str;
    }

    // The vectors: 16 bytes, with first, last and end at 4, 8 and 12.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ey
    {
        internal struct iterator
        {
            private int _Ptr;
        }

        internal struct const_iterator
        {
            private int _Ptr;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ez
    {
        internal struct iterator
        {
            private int _Ptr;
        }

        internal struct const_iterator
        {
            private int _Ptr;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct bl
    {
        internal struct iterator
        {
            private int _Ptr;
        }

        internal struct const_iterator
        {
            private int _Ptr;
        }
    }

    // Allocators and vector bases, which carry no state.
    internal struct fa
    {
    }

    internal struct fb
    {
    }

    internal struct bm
    {
    }

    internal struct fc
    {
    }

    internal struct fd
    {
    }

    internal struct bo
    {
    }

    internal struct _Scalar_ptr_iterator_tag
    {
    }

    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    /// <summary>
    /// A sentry: the address of its stream at 0, the ok byte at 4.
    /// </summary>
    internal struct cd
    {
        internal struct sentry
        {
            private int _Myistr;
            private byte _Ok;
        }
    }

    internal struct ce
    {
        internal struct sentry
        {
            private int _Myistr;
            private byte _Ok;
        }
    }

    /// <summary>
    /// An output stream, as far as its sentries see it: how many locks are held on it.
    /// </summary>
    internal struct cf
    {
        public int m_nLocks;

        internal struct _Sentry_base
        {
            public int _Myostr;
        }

        internal struct sentry
        {
            private _Sentry_base _Base;
            private byte _Ok;
        }
    }

    internal struct cg
    {
        public int m_nLocks;

        internal struct _Sentry_base
        {
            public int _Myostr;
        }

        internal struct sentry
        {
            private _Sentry_base _Base;
            private byte _Ok;
        }
    }
}

namespace Anonymous
{
    internal static unsafe partial class Module
    {
        /// <summary>
        /// Constructs a std::string from null-terminated text.
        /// </summary>
        public static std.basic_string* bba(std.basic_string* @this, sbyte* psz)
        {
            uint n = 0;
            while (psz[n] != 0)
                n++;
            *(int*)@this = (int)memmove(@new(n + 1), psz, n + 1);
            return @this;
        }

        public static std.basic_string* baz(std.basic_string* @this, std.basic_string* other)
        {
            return bba(@this, bbc(other));
        }

        public static void bay(std.basic_string* @this)
        {
            free((void*)*(int*)@this);
            *(int*)@this = 0;
        }

        public static sbyte* bbc(std.basic_string* @this)
        {
            return (sbyte*)*(int*)@this;
        }

        /// <summary>
        /// Ends a sentry: the lock it holds on its stream is released.
        /// </summary>
        public static void alx(std.cf._Sentry_base* @this)
        {
            ((std.cf*)@this->_Myostr)->m_nLocks--;
        }

        public static void ama(std.cg._Sentry_base* @this)
        {
            ((std.cg*)@this->_Myostr)->m_nLocks--;
        }
    }
}
