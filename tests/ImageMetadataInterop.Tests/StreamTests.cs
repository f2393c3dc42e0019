/*
 * Writes narrow strings to an ostream over a fixed stack buffer. Checks padding to the stream
 * width, left alignment, the width reset after each write and the bad state once the buffer fills.
 */
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class StreamTests
{
    // The basic_ios of an ostream lies at the offset that the second int of its virtual-base table
    // gives; the runtime stand-in keeps state, flags and width at the start of it.
    static std.ios* Ios(std.ostream* os) => (std.ios*)((byte*)os + *((int*)*(long*)os + 1));

    /// <summary>
    /// The streambuf's put area is exactly the buffer, so nothing past size bytes can be stored.
    /// Returns the written text with trailing zeros trimmed, and copies the ios before the stream
    /// is destroyed.
    /// </summary>
    static string Write(string text, int size, long width, bool left, out std.ios ios)
    {
        var buffer = stackalloc sbyte[size];
        std.streambuf sb;
        std.ostream os;
        Module1.ConstructStreambuf(&sb);
        Module1.StreambufSetp(&sb, buffer, buffer, buffer + size);
        Module1.ConstructOstream(&os, &sb, false, 1);
        std.ios_base* iosBase = (std.ios_base*)Ios(&os);
        Module1.IosBaseWidth(iosBase, width);
        if (left)
            *((int*)iosBase + 1) |= 0x40;

        std.dq s;
        // The string is constructed and then tidied to an empty inline buffer before it is
        // assigned.
        Module1.ConstructNarrowPairDefault((std.gp*)&s, default);
        Module1.TidyInitNarrowString(&s);
        var bytes = Marshal.StringToHGlobalAnsi(text);
        Module1.AssignNarrowString(&s, (sbyte*)bytes);
        Marshal.FreeHGlobal(bytes);

        Assert.True(Module1.WriteString(&os, &s) == &os);
        // Copied while the stream is alive, so the caller can still check the state and width
        // afterward.
        ios = *Ios(&os);
        Module1.TidyDeallocateNarrowString(&s);
        string result = new string(buffer, 0, size, Encoding.ASCII).TrimEnd('\0');
        Module1.DestroyOstream(&os);
        Module1.DestroyStreambuf(&sb);
        return result;
    }

    [Fact]
    public void StringsAreWrittenToTheStreamPaddedToItsWidth()
    {
        Assert.Equal("abc", Write("abc", 16, 0, false, out std.ios ios));
        Assert.True(Module1.IosBaseGood((std.ios_base*)&ios));

        // Width 8 puts five spaces before abc, and the width then resets to 0.
        Assert.Equal("     abc", Write("abc", 16, 8, false, out ios));
        Assert.Equal(0, Module1.IosBaseWidth((std.ios_base*)&ios));
        Assert.True(Module1.IosBaseGood((std.ios_base*)&ios));

        Assert.Equal("abc     ", Write("abc", 16, 8, true, out ios));
        // A width smaller than the text does not truncate it.
        Assert.Equal("abcdef", Write("abcdef", 16, 4, false, out ios));
    }

    [Fact]
    public void AFullBufferMakesTheStreamBad()
    {
        // Two bytes of room: ab fits, c does not, and the stream goes bad.
        Assert.Equal("ab", Write("abc", 2, 0, false, out std.ios ios));
        Assert.False(Module1.IosBaseGood((std.ios_base*)&ios));

        // Width 6 calls for three spaces of padding, but only two fit, so abc is never written;
        // the width still resets to 0.
        Assert.Equal("  ", Write("abc", 2, 6, false, out ios));
        Assert.False(Module1.IosBaseGood((std.ios_base*)&ios));
        Assert.Equal(0, Module1.IosBaseWidth((std.ios_base*)&ios));
    }
}
