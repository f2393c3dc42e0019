/*
 * Drives the native narrow and wide string routines through raw pointers to objects on the stack.
 * Narrow objects are built by NewNarrow, filled by Assign or the resize calls, and released by
 * Destroy. Assertions tell inline text from heap text by comparing the returned text pointer with
 * the object's own address, and read the capacity word straight from the object.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class StringTests
{
    static void NewNarrow(std.dq* s)
    {
        Module1.ConstructNarrowPairDefault((std.gp*)s, default);
        Module1.TidyInitNarrowString(s);
    }

    static void NewWide(std.dr* s)
    {
        Module1.ConstructWidePairDefault((std.go*)s, default);
        Module1.TidyInitWideString(s);
    }

    /// <summary>
    /// Frees any heap buffer before destroying the pair; the first test shows the object then
    /// reports capacity 15 and empty text.
    /// </summary>
    static void Destroy(std.dq* s)
    {
        Module1.TidyDeallocateNarrowString(s);
        Module1.DestroyNarrowStringPair((std.gp*)s);
    }

    /// <summary>
    /// Reads the unsigned 64-bit word at byte offset 24, which these tests treat as the capacity of
    /// both narrow and wide objects; an empty narrow object reads 15 and an empty wide one 7.
    /// </summary>
    static ulong Capacity(void* s) => *(ulong*)((byte*)s + 24);

    /// <summary>
    /// The ANSI buffer is freed right after the call, so the later assertions pass only if the
    /// string holds text of its own.
    /// </summary>
    static void Assign(std.dq* s, string text)
    {
        var bytes = Marshal.StringToHGlobalAnsi(text);
        Module1.AssignNarrowString(s, (sbyte*)bytes);
        Marshal.FreeHGlobal(bytes);
    }

    [Fact]
    public void NarrowStringsHoldShortTextInlineAndLongTextOnTheHeap()
    {
        std.dq s, t;
        NewNarrow(&s);
        Assign(&s, "abc");
        // Three characters fit inline, so the text pointer equals the object's own address.
        Assert.Equal((long)&s, (long)Module1.StringCStr(&s));
        Assert.Equal("abc", Module1.ToClrString(&s));

        Module1.ResizeNarrowString(&s, 5, (sbyte)'x');
        Assert.Equal("abcxx", Module1.ToClrString(&s));
        Module1.ResizeNarrowString(&s, 2, (sbyte)'x');
        Assert.Equal("ab", Module1.ToClrString(&s));
        Assert.Equal(2UL, Module1.NarrowStringSize(&s));

        string forty = new string('q', 39) + "!";
        Assign(&s, forty);
        // Forty characters no longer fit inline, so the text moves to a separate buffer; 47 is 40
        // with its low four bits set.
        Assert.NotEqual((long)&s, (long)Module1.NarrowStringPtr((std.gt*)&s));
        Assert.Equal(47UL, Capacity(&s));
        Assert.Equal(forty, Module1.ToClrString(&s));

        NewNarrow(&t);
        Assign(&t, "old");
        // The move hands the forty-character buffer to t and leaves s empty, back at the inline
        // capacity of 15.
        Module1.MoveAssignNarrowString(&t, &s, default);
        Assert.Equal(forty, Module1.ToClrString(&t));
        Assert.Equal("", Module1.ToClrString(&s));
        Assert.Equal(0UL, Module1.NarrowStringSize(&s));
        Assert.Equal(15UL, Capacity(&s));

        Destroy(&t);
        Assert.Equal(15UL, Capacity(&t));
        Assert.Equal("", Module1.ToClrString(&t));
        Destroy(&s);
    }

    [Fact]
    public void NarrowStringsGrowByHalfAgainAndOverlappingTextIsKept()
    {
        std.dq s;
        NewNarrow(&s);
        Assign(&s, "0123456789abcde");
        Assert.Equal(15UL, Capacity(&s));
        Module1.ResizeNarrowString(&s, 16, (sbyte)'f');
        Assert.Equal(31UL, Capacity(&s));
        Assert.Equal("0123456789abcdef", Module1.ToClrString(&s));
        Module1.ResizeNarrowString(&s, 40, (sbyte)'-');
        Assert.Equal(47UL, Capacity(&s));
        Module1.ResizeNarrowString(&s, 48, (sbyte)'+');
        // The capacities fit the larger of the request with its low four bits set and the old
        // capacity plus half: 16 gives 31, 40 gives max(47, 46) = 47, and 48 gives max(63, 70) =
        // 70.
        Assert.Equal(70UL, Capacity(&s));
        Assert.Equal("0123456789abcdef" + new string('-', 24) + new string('+', 8), Module1.ToClrString(&s));

        // The source may be the string's own text.
        Module1.AssignNarrowStringCount(&s, Module1.StringCStr(&s) + 10, 6);
        Assert.Equal("abcdef", Module1.ToClrString(&s));
        Assert.Equal(70UL, Capacity(&s));
        Destroy(&s);
    }

    [Fact]
    public void WideStringsHoldUtf16Text()
    {
        std.dr s, t;
        NewWide(&s);
        fixed (char* text = "Größe")
            Module1.AssignWideString(&s, text);
        Assert.Equal((long)&s, (long)Module1.WideStringPtr((std.gs*)&s));
        Assert.Equal("Größe", new string(Module1.WideStringPtr((std.gs*)&s)));

        fixed (char* text = "Bildunterschrift")
            Module1.AssignWideString(&s, text);
        char* heap = Module1.WideStringPtr((std.gs*)&s);
        Assert.NotEqual((long)&s, (long)heap);
        // Sixteen wide characters exceed the inline seven; 23 is 16 with its low three bits set.
        Assert.Equal(23UL, Capacity(&s));
        Assert.Equal("Bildunterschrift", new string(heap));

        NewWide(&t);
        Module1.TakeWideStringContents(&t, &s);
        Assert.Equal((long)heap, (long)Module1.WideStringPtr((std.gs*)&t));
        Assert.Equal("", new string(Module1.WideStringPtr((std.gs*)&s)));
        Assert.Equal(7UL, Capacity(&s));

        char* copy = Module1.DuplicateWideString(heap);
        Assert.Equal("Bildunterschrift", new string(copy));
        Assert.Equal('\0', copy[16]);
        Assert.NotEqual((long)heap, (long)copy);
        Module1.DeleteArray(copy);
        // The buffer t took over is released directly, sized as its capacity plus one element for
        // the terminator.
        Module1.DeallocateWideChars(null, heap, Capacity(&t) + 1);
    }
}
