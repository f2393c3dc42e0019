/*
 * Checks the aligned allocator and the size-comparison helpers. A large block comes back 32-byte
 * aligned with its raw start stored just before it, and counts whose byte size overflows throw as
 * native exceptions.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class AllocationTests
{
    [Fact]
    public void AllocationFollowsTheSizeRules()
    {
        Assert.True(Module1.AllocateAligned(0) == null);

        byte* block = (byte*)Module1.AllocateAligned(5000);
        Assert.Equal(0L, (long)block % 32);
        // The 8 bytes just before the block hold the address it was carved from. The allowed gap
        // of 8 to 39 bytes is that slot plus up to 31 bytes of rounding up to 32.
        long start = *((long*)block - 1);
        Assert.InRange((long)block - start, 8, 8 + 31);
        block[0] = 1;
        block[4999] = 2;
        Module1.DeallocateBytes(block, 5000);

        int* ints = Module1.AllocateInts(null, 1024);
        Assert.Equal(0L, (long)ints % 32);
        Module1.DeallocateInts(null, ints, 1024);

        byte* small = (byte*)Module1.AllocateAligned(4095);
        small[4094] = 3;
        Module1.DeallocateBytes(small, 4095);

        // 2^62 ints of 4 bytes is 2^64 bytes, past a 64-bit size, so the count is refused. 2^61
        // doubles of 8 bytes overflow the same way.
        var error = Assert.Throws<SEHException>(() => Module1.AllocateInts(null, 0x4000000000000000));
        Assert.Equal("bad array new length", error.Message);
        Assert.Throws<SEHException>(() => Module1.AllocateDoubles(null, 0x2000000000000000));
        Assert.Throws<SEHException>(() => Module1.AllocateChars(null, ulong.MaxValue - 8));
    }

    [Fact]
    public void SizeComparisonsAreUnsignedAndTiesGoLeft()
    {
        ulong a = 5, b = 5, big = ulong.MaxValue;
        Assert.True(Module1.MaxOfSizes(&a, &b) == &a);
        Assert.True(Module1.MinOfSizes(&a, &b) == &a);
        Assert.True(Module1.MaxOfSizes(&a, &big) == &big);
        Assert.True(Module1.MinOfSizes(&big, &a) == &a);
    }
}
