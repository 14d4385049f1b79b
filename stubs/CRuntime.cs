// Stand-in for the C runtime heap (malloc, free, new, delete, memmove). The module keeps native
// addresses in 32-bit words, so every block is mapped below 2 GB: one anonymous mapping a block,
// its size kept in a 16-byte header in front of it.
using System;
using System.Runtime.InteropServices;

namespace Anonymous;

internal static partial class Module
{
    private const int PROT_READ = 1, PROT_WRITE = 2;
    private const int MAP_PRIVATE = 0x02, MAP_ANONYMOUS = 0x20, MAP_FIXED_NOREPLACE = 0x100000;
    private const long HeapLow = 0x10000000, HeapHigh = 0x80000000;

    private static readonly object s_heapLock = new object();
    private static long s_nextBlock = HeapLow;

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr sys_mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int sys_munmap(IntPtr addr, UIntPtr length);

    public static unsafe void* malloc(uint nBytes)
    {
        long page = Environment.SystemPageSize;
        long size = (nBytes + 16L + page - 1) / page * page;
        lock (s_heapLock)
        {
            // Walks the low range once from where the last block ended, skipping what is taken.
            for (long tried = 0; tried < HeapHigh - HeapLow; tried += page)
            {
                if (s_nextBlock + size > HeapHigh)
                    s_nextBlock = HeapLow;
                IntPtr want = new IntPtr(s_nextBlock);
                IntPtr got = sys_mmap(want, new UIntPtr((ulong)size), PROT_READ | PROT_WRITE,
                                      MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
                if (got == want)
                {
                    s_nextBlock += size;
                    *(long*)got = size;
                    return (byte*)got + 16;
                }
                // An older kernel takes the address as a hint only and may map elsewhere.
                if (got != new IntPtr(-1))
                    sys_munmap(got, new UIntPtr((ulong)size));
                s_nextBlock += page;
            }
        }
        return null;
    }

    public static unsafe void free(void* p)
    {
        if (p == null)
            return;
        byte* block = (byte*)p - 16;
        sys_munmap((IntPtr)block, new UIntPtr((ulong)*(long*)block));
    }

    public static unsafe void* @new(uint nBytes)
    {
        void* p = malloc(nBytes);
        if (p == null)
            throw new OutOfMemoryException();
        return p;
    }

    public static unsafe void delete(void* p)
    {
        free(p);
    }

    public static unsafe void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }
}
