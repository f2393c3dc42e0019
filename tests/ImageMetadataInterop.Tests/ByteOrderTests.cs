/*
 * Round-trips integers, floats, doubles and rational pairs through the byte-order read and write
 * helpers, and checks the TypeId that each C++ type maps to. Each write returns how many bytes it
 * wrote, 2, 4 or 8. Big-endian puts the most significant byte first.
 */
using Xunit;
using static Exiv2.ByteOrder;

public unsafe class ByteOrderTests
{
    static byte[] Bytes(byte* buf, int count)
    {
        var result = new byte[count];
        for (int i = 0; i < count; i++)
            result[i] = buf[i];
        return result;
    }

    [Fact]
    public void NumbersAreWrittenAndReadInEitherByteOrder()
    {
        var buf = stackalloc byte[8];
        // 0x1234 big-endian is 12 34. Read back as little-endian, the bytes swap and give 0x3412.
        Assert.Equal(2, Module1.WriteUShort(buf, 0x1234, bigEndian));
        Assert.Equal(new byte[] { 0x12, 0x34 }, Bytes(buf, 2));
        Assert.Equal(0x1234, Module1.ReadUShort(buf, bigEndian));
        Assert.Equal(0x3412, Module1.ReadUShort(buf, littleEndian));

        // −2 as a 32-bit two's complement value is FFFFFFFE, stored low byte first as FE FF FF FF.
        Assert.Equal(4, Module1.WriteLong(buf, -2, littleEndian));
        Assert.Equal(new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, Bytes(buf, 4));
        Assert.Equal(-2, Module1.ReadLong(buf, littleEndian));

        var third = new std.OpaqueWord8A { first = -1, second = 3 };
        // The numerator is written first and then the denominator, each as its own 4-byte word: −1
        // becomes FF FF FF FF and 3 becomes 00 00 00 03.
        Assert.Equal(8, Module1.WriteWordA(buf, third, bigEndian));
        Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 3 }, Bytes(buf, 8));
        std.OpaqueWord8A rational;
        Assert.True(Module1.ReadWordA(&rational, buf, bigEndian) == &rational);
        Assert.Equal((-1, 3), (rational.first, rational.second));

        Assert.Equal(Exiv2.TypeId.unsignedShort, Module1.TypeOfUShort());
        // These are the TIFF field type numbers: 4 LONG, 5 RATIONAL, 8 SSHORT, 9 SLONG, 10
        // SRATIONAL.
        Assert.Equal(4, (int)Module1.TypeOfULong());
        Assert.Equal(5, (int)Module1.TypeOfURational());
        Assert.Equal(8, (int)Module1.TypeOfShort());
        Assert.Equal(9, (int)Module1.TypeOfLong());
        Assert.Equal(10, (int)Module1.TypeOfRational());
    }

    [Fact]
    public void EveryTypeRoundTripsInBothOrders()
    {
        var buf = stackalloc byte[8];
        foreach (var order in new[] { littleEndian, bigEndian })
        {
            Assert.Equal(4, Module1.WriteULong(buf, 0x89ABCDEF, order));
            // 0x89ABCDEF starts with 0x89 in big-endian and with 0xEF in little-endian.
            Assert.Equal(order == bigEndian ? 0x89 : 0xEF, buf[0]);
            Assert.Equal(0x89ABCDEFu, Module1.ReadULong(buf, order));

            Assert.Equal(2, Module1.WriteShort(buf, -300, order));
            // −300 is 0xFED4 as a 16-bit value.
            Assert.Equal(order == bigEndian ? 0xFE : 0xD4, buf[0]);
            Assert.Equal(-300, Module1.ReadShort(buf, order));

            Assert.Equal(4, Module1.WriteFloat(buf, -1.5f, order));
            // −1.5f is 0xBFC00000, so its lowest byte is 0.
            Assert.Equal(order == bigEndian ? 0xBF : 0x00, buf[0]);
            Assert.Equal(-1.5f, Module1.ReadFloat(buf, order));

            Assert.Equal(8, Module1.WriteDouble(buf, 1e300, order));
            Assert.Equal(1e300, Module1.ReadDouble(buf, order));

            // 0xFFFFFFFF checks that the unsigned read does not sign-extend.
            var ratio = new std.OpaqueWord8B { first = 0xFFFFFFFF, second = 2 };
            Assert.Equal(8, Module1.WriteWordB(buf, ratio, order));
            // Byte 4 is the first byte of the second word: 2 is 00 00 00 02 big-endian and 02 00
            // 00 00 little-endian.
            Assert.Equal(order == bigEndian ? 0 : 2, buf[4]);
            std.OpaqueWord8B back;
            Module1.ReadWordB(&back, buf, order);
            Assert.Equal((0xFFFFFFFFu, 2u), (back.first, back.second));

            var negative = new std.OpaqueWord8A { first = 7, second = -9 };
            Module1.WriteWordA(buf, negative, order);
            std.OpaqueWord8A signedBack;
            Module1.ReadWordA(&signedBack, buf, order);
            Assert.Equal((7, -9), (signedBack.first, signedBack.second));
        }
    }
}
