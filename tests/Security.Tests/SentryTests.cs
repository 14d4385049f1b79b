/*
 * Tests four sentry types: each status check follows the byte at offset 4 of its sentry, and
 * releasing a cf or cg sentry lowers the lock count of the stream whose address is stored in its
 * first four bytes.
 */
using Anonymous;
using Xunit;

public unsafe class SentryTests
{
    [Fact]
    public void ReportsTheOkByte()
    {
        byte* cd = (byte*)Native.New<std.cd.sentry>();
        byte* cf = (byte*)Native.New<std.cf.sentry>();
        byte* cg = (byte*)Native.New<std.cg.sentry>();
        byte* ce = (byte*)Native.New<std.ce.sentry>();
        Assert.False(Module.alu((std.cd.sentry*)cd) || Module.alw((std.cf.sentry*)cf) || Module.alz((std.cg.sentry*)cg) || Module.amu((std.ce.sentry*)ce));
        // Freshly created sentries report false, and setting byte 4 to 1 must turn every check
        // true.
        cd[4] = cf[4] = cg[4] = ce[4] = 1;
        Assert.True(Module.alu((std.cd.sentry*)cd));
        Assert.True(Module.alw((std.cf.sentry*)cf));
        Assert.True(Module.alz((std.cg.sentry*)cg));
        Assert.True(Module.amu((std.ce.sentry*)ce));
    }

    [Fact]
    public void ReleasingASentryUnlocksItsStream()
    {
        std.cf* cfStream = Native.New<std.cf>();
        cfStream->m_nLocks = 1;
        std.cf.sentry* cf = Native.New<std.cf.sentry>();
        *(int*)cf = (int)cfStream;
        // With the stream's lock count at 1 beforehand, the release must bring it to exactly 0.
        Module.ajw(cf);
        Assert.Equal(0, cfStream->m_nLocks);
        std.cg* cgStream = Native.New<std.cg>();
        cgStream->m_nLocks = 1;
        std.cg.sentry* cg = Native.New<std.cg.sentry>();
        *(int*)cg = (int)cgStream;
        Module.ajx(cg);
        Assert.Equal(0, cgStream->m_nLocks);
    }
}
