/*
 * Tests how request and response records are written to and read back from a VStream. A value set
 * on a response survives a write and a read into a fresh object. Each reader throws
 * InvalidDataException on a stream written by the other record type. The name and type-id
 * accessors return fixed values.
 */
using System.IO;
using Anonymous;
using Xunit;

public unsafe class RemoteOdbcTests
{
    [Fact]
    public void ResponseRoundTripsItsReturnCode()
    {
        RemoteODBCResponse* response = Native.New<RemoteODBCResponse>();
        Module.anx(response, 7);
        VStream* stream = Native.New<VStream>();
        Module.aob(response, stream);
        RemoteODBCResponse* fresh = Native.New<RemoteODBCResponse>();
        Module.any(fresh, stream);
        // The fresh response is checked by reading a 16-bit value at byte offset 8, so the 7 set
        // before writing must reappear there.
        Assert.Equal(7, *(short*)((byte*)fresh + 8));
    }

    [Fact]
    public void RequestRoundTripsAndStreamsOfTheOtherTypeAreRefused()
    {
        VStream* stream = Native.New<VStream>();
        Module.anq(Native.New<RemoteODBCRequest>(), stream);
        Module.ann(Native.New<RemoteODBCRequest>(), stream);
        VStream* request = Native.New<VStream>();
        Module.anq(Native.New<RemoteODBCRequest>(), request);
        // Reading a request-written stream as a response must throw, and the next case checks the
        // reverse direction.
        Assert.Throws<InvalidDataException>(() => Module.any(Native.New<RemoteODBCResponse>(), request));
        VStream* response = Native.New<VStream>();
        Module.aob(Native.New<RemoteODBCResponse>(), response);
        Assert.Throws<InvalidDataException>(() => Module.ann(Native.New<RemoteODBCRequest>(), response));
    }

    [Fact]
    public void NamesAndTypeIds()
    {
        Assert.Equal("RemoteODBCRequest", new string(Module.anr(Native.New<RemoteODBCRequest>())));
        Assert.Equal("RemoteODBCResponse", new string(Module.aoc(Native.New<RemoteODBCResponse>())));
        Assert.Equal(2u, Module.ano());
        Assert.Equal(1u, Module.anz());
    }
}
