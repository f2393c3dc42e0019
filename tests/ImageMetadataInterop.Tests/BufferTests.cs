/*
 * Checks that the char buffer holder gives up ownership on release, leaving the caller to delete
 * the array, and that destroying a holder that still owns its buffer frees it.
 */
using Xunit;

public unsafe class BufferTests
{
    [Fact]
    public void CharBufferIsHeldUntilReleased()
    {
        msclr.interop.details.nb buffer;
        Module1.ConstructCharBuffer(&buffer, 16);
        sbyte* held = Module1.CharBufferGet(&buffer);
        Assert.True(held != null);
        held[15] = 0;

        Assert.True(Module1.CharBufferRelease(&buffer) == held);
        Assert.True(Module1.CharBufferGet(&buffer) == null);
        Module1.DestroyCharBuffer(&buffer);
        Module1.DeleteArray(held);

        Module1.ConstructCharBuffer(&buffer, 8);
        Module1.DestroyCharBuffer(&buffer);
    }

    [Fact]
    public void DataBufFreesItsData()
    {
        // A DataBuf is laid out here as two longs, the data pointer and its size. Its destruction
        // frees the data.
        var dataBuf = stackalloc long[2];
        dataBuf[0] = (long)Module1.AllocateArray(64);
        dataBuf[1] = 64;
        Module1.DestroyDataBuf((Exiv2.DataBuf*)dataBuf);
    }
}
