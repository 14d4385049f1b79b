/*
 * Checks Module's comparison and accessor calls on two ed blocks holding the same SvrDMItem
 * pointer and one left zero. For every pair amb and amc give opposite 1/0 results, whether the
 * other side is an ed or the raw item. amg reads 1 only for a filled ed, and all six accessors
 * return the stored pointer.
 */
using Anonymous;
using Xunit;

public unsafe class ItemHandleTests
{
    [Fact]
    public void ComparesReadsAndTestsItemHandles()
    {
        SvrDMItem* item = Native.New<SvrDMItem>();
        ed* a = Native.New<ed>();
        ed* b = Native.New<ed>();
        ed* empty = Native.New<ed>();
        *(int*)a = (int)item;
        *(int*)b = (int)item;
        Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { Module.amb(a, b), Module.amc(a, b), Module.amb(a, item), Module.amc(a, item) });
        // A zero ed differs both from a and from item, so amb gives 0 and amc gives 1.
        Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { Module.amb(a, empty), Module.amc(a, empty), Module.amb(empty, item), Module.amc(empty, item) });
        Assert.Equal(1, Module.amg(a));
        Assert.Equal(0, Module.amg(empty));
        foreach (long got in new[] { (long)Module.amd(a), (long)Module.bfd(a), (long)Module.ame(a), (long)Module.bfe(a), (long)Module.amf(a), (long)Module.bff(a) })
            Assert.Equal((long)item, got);
    }
}
