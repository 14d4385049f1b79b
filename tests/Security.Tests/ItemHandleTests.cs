using Anonymous;
using Xunit;

public unsafe class ItemHandleTests
{
    [Fact]
    public void ComparesAndReadsItemHandles()
    {
        SvrDMItem* item = Native.New<SvrDMItem>();
        ed* a = Native.New<ed>();
        ed* b = Native.New<ed>();
        *(int*)a = (int)item;
        *(int*)b = (int)item;
        Assert.Equal(1, Module.amb(a, b));
        Assert.Equal(0, Module.amc(a, b));
        Assert.Equal(1, Module.amb(a, item));
        Assert.Equal(0, Module.amc(a, item));
        Assert.Equal(1, Module.amg(a));
        foreach (long got in new[] { (long)Module.amd(a), (long)Module.bfd(a), (long)Module.ame(a), (long)Module.bfe(a), (long)Module.amf(a), (long)Module.bff(a) })
            Assert.Equal((long)item, got);
    }

    [Fact]
    public void AnEmptyHandleDiffers()
    {
        SvrDMItem* item = Native.New<SvrDMItem>();
        ed* a = Native.New<ed>();
        *(int*)a = (int)item;
        ed* empty = Native.New<ed>();
        Assert.Equal(0, Module.amb(a, empty));
        Assert.Equal(1, Module.amc(a, empty));
        Assert.Equal(0, Module.amb(empty, item));
        Assert.Equal(1, Module.amc(empty, item));
        Assert.Equal(0, Module.amg(empty));
    }
}
