/*
 * Exercises the native vectors of each element type held in stack blocks that the helpers read as
 * three 64-bit pointers: start of the elements, end of the elements and end of the storage. Each
 * block is built by a default pair constructor and released by the matching Destroy call. The
 * tests cover copying managed arrays in, resizing, pushing by copy and by move, assignment, and
 * the zeroed state left after destruction.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class VectorTests
{
    /// <summary>
    /// Word 1 minus word 0 is the bytes in use, so three ints spanning 12 bytes give a size of 3.
    /// </summary>
    static long Size(void* vector, int elementSize) => (*((long*)vector + 1) - *(long*)vector) / elementSize;

    /// <summary>
    /// Same as Size but measured to word 2, the end of the allocated storage.
    /// </summary>
    static long Capacity(void* vector, int elementSize) => (*((long*)vector + 2) - *(long*)vector) / elementSize;

    /// <summary>
    /// True only when all three pointers are zero, the state expected after destruction.
    /// </summary>
    static bool AllNull(void* vector) => *(long*)vector == 0 && *((long*)vector + 1) == 0 && *((long*)vector + 2) == 0;

    [Fact]
    public void ManagedArraysAreCopiedIntoNativeVectors()
    {
        std.OpaqueBlock24F ints;
        Module1.ConstructIntPairDefault((std.ny*)&ints, default);
        Module1.CopyIntArray(new[] { 7, -8, 9 }, &ints);
        var read = new List<int>();
        std.nl it, end;
        Module1.IntVectorBegin(&ints, &it);
        *(long*)&end = *((long*)&ints + 1);
        for (; Module1.IntIteratorNotEqual(&it, &end); Module1.IntIteratorIncrement(&it))
            read.Add(*Module1.IntIteratorDeref(&it));
        Assert.Equal(new[] { 7, -8, 9 }, read);

        // Copying a shorter array replaces the contents rather than appending, and an empty array
        // leaves size 0.
        Module1.CopyIntArray(new[] { 1 }, &ints);
        Assert.Equal(1, Size(&ints, 4));
        Assert.Equal(1, *Module1.IntVectorAt(&ints, 0));
        Module1.CopyIntArray(new int[0], &ints);
        Assert.Equal(0, Size(&ints, 4));
        Module1.DestroyIntVector(&ints);

        std.OpaqueBlock24G shorts;
        Module1.ConstructShortPairDefault((std.nz*)&shorts, default);
        Module1.CopyShortArray(new short[] { -1, 2 }, &shorts);
        Assert.Equal(-1, *Module1.ShortVectorAt(&shorts, 0));
        Assert.Equal(2, *Module1.ShortVectorAt(&shorts, 1));
        Module1.DestroyShortVector(&shorts);

        std.OpaqueBlock24K uints;
        Module1.ConstructUIntPairDefault((std.oa*)&uints, default);
        Module1.CopyUIntArray(new[] { uint.MaxValue, 5u }, &uints);
        std.nn uit;
        Module1.UIntVectorBegin(&uints, &uit);
        Assert.Equal(uint.MaxValue, *Module1.UIntIteratorDeref(&uit));
        // The increment returns the iterator pointer, so it can be dereferenced in the same
        // expression; the ushort case below chains two increments to reach index 2.
        Assert.Equal(5u, *Module1.UIntIteratorDeref(Module1.UIntIteratorIncrement(&uit)));
        Module1.DestroyUIntVector(&uints);

        std.OpaqueBlock24L ushorts;
        Module1.ConstructUShortPairDefault((std.ob*)&ushorts, default);
        Module1.CopyUShortArray(new ushort[] { 65535, 0, 3 }, &ushorts);
        std.no usit;
        Module1.UShortVectorBegin(&ushorts, &usit);
        Module1.UShortIteratorIncrement(Module1.UShortIteratorIncrement(&usit));
        Assert.Equal((ushort)3, *Module1.UShortIteratorDeref(&usit));
        Assert.Equal((ushort)65535, *Module1.UShortVectorAt(&ushorts, 0));
        Module1.DestroyUShortVector(&ushorts);
    }

    [Fact]
    public void GrowingPastTheCapacityKeepsTheValuesAndZeroesTheNewOnes()
    {
        std.OpaqueBlock24F ints;
        Module1.ConstructIntPairDefault((std.ny*)&ints, default);
        Module1.CopyIntArray(new[] { 1, 2 }, &ints);
        // Growing from 2 to 10 elements makes the capacity exactly 10, since 10 exceeds 2 plus
        // half of 2, and the eight new elements read 0.
        Module1.IntVectorResize(&ints, 10);
        Assert.Equal(10, Capacity(&ints, 4));
        Assert.Equal(new[] { 1, 2, 0, 0 }, new[] { *Module1.IntVectorAt(&ints, 0), *Module1.IntVectorAt(&ints, 1), *Module1.IntVectorAt(&ints, 2), *Module1.IntVectorAt(&ints, 9) });
        *Module1.IntVectorAt(&ints, 5) = 42;
        // Shrinking to 4 drops index 5, so growing back to 6 within the capacity of 10 zeroes it
        // again instead of keeping 42.
        Module1.IntVectorResize(&ints, 4);
        Module1.IntVectorResize(&ints, 6);
        Assert.Equal(0, *Module1.IntVectorAt(&ints, 5));
        Assert.Equal(10, Capacity(&ints, 4));
        // 16 is above 10 plus half (15), so the request itself becomes the capacity.
        Module1.IntVectorResize(&ints, 16);
        Assert.Equal(16, Capacity(&ints, 4));
        Module1.DestroyIntVector(&ints);
    }

    [Fact]
    public void DoublesGrowByHalfAgainAndKeepTheirValues()
    {
        std.OpaqueBlock24D v, copy;
        Module1.ConstructDoublePairDefault((std.iy*)&v, default);
        Module1.ConstructDoublePairDefault((std.iy*)&copy, default);
        var capacities = new List<long>();
        // Even steps push by copy and odd steps by move, so both paths feed one growth sequence.
        for (int i = 0; i < 10; i++)
        {
            double value = i + 0.5;
            if (i % 2 == 0)
                Module1.DoubleVectorPushBack(&v, &value);
            else
                Module1.DoubleVectorPushBackMove(&v, &value);
            capacities.Add(Capacity(&v, 8));
        }

        // Each growth takes the larger of size plus one and the old capacity plus half: 0 to 1, 1
        // to 2, 2 to 3, 3 to 4, 4 to 6, 6 to 9, 9 to 13.
        Assert.Equal(new long[] { 1, 2, 3, 4, 6, 6, 9, 9, 9, 13 }, capacities);
        for (int i = 0; i < 10; i++)
            Assert.Equal(i + 0.5, *Module1.DoubleVectorAt(&v, (ulong)i));

        // An element of the vector itself can be pushed while the vector reallocates.
        Module1.DoubleVectorPushBack(&v, Module1.DoubleVectorAt(&v, 0));
        Module1.DoubleVectorPushBack(&v, Module1.DoubleVectorAt(&v, 3));
        Module1.DoubleVectorPushBack(&v, Module1.DoubleVectorAt(&v, 1));
        Module1.DoubleVectorPushBack(&v, Module1.DoubleVectorAt(&v, 2));
        // The fourth push makes size 14 against capacity 13, so storage grows to 13 plus 6 = 19
        // while the pushed pointer still points into the old storage; the values at 10 through 13
        // show each arrived intact.
        Assert.Equal(19, Capacity(&v, 8));
        Assert.Equal(new[] { 0.5, 3.5, 1.5, 2.5 }, new[] { *Module1.DoubleVectorAt(&v, 10), *Module1.DoubleVectorAt(&v, 11), *Module1.DoubleVectorAt(&v, 12), *Module1.DoubleVectorAt(&v, 13) });

        // Assigning into an empty vector allocates exactly the 14 elements needed rather than a
        // grown capacity.
        Module1.DoubleVectorAssign(&copy, &v);
        Assert.Equal(14, Size(&copy, 8));
        Assert.Equal(14, Capacity(&copy, 8));
        Assert.Equal(2.5, *Module1.DoubleVectorAt(&copy, 13));
        long first = *(long*)&v;
        // Self-assignment keeps the same storage pointer and size.
        Module1.DoubleVectorAssign(&v, &v);
        Assert.Equal(first, *(long*)&v);
        Assert.Equal(14, Size(&v, 8));

        // A shorter source reuses the storage.
        std.OpaqueBlock24D small;
        Module1.ConstructDoublePairDefault((std.iy*)&small, default);
        double one = 1;
        Module1.DoubleVectorPushBack(&small, &one);
        long storage = *(long*)&copy;
        Module1.DoubleVectorAssign(&copy, &small);
        Assert.Equal(storage, *(long*)&copy);
        Assert.Equal(1, Size(&copy, 8));
        Assert.Equal(1.0, *Module1.DoubleVectorAt(&copy, 0));

        std.ic it;
        Module1.DoubleVectorBegin(&copy, &it);
        Assert.Equal(1.0, *Module1.DoubleIteratorDeref(&it));

        Module1.DestroyDoubleVector(&v);
        Module1.DestroyDoubleVector(&copy);
        Module1.DestroyDoubleVector(&small);
        // Destroy leaves all three pointers null, and the second Destroy of v runs on that zeroed
        // block.
        Assert.True(AllNull(&v));
        Assert.True(AllNull(&copy));
        Module1.DestroyDoubleVector(&v);
    }

    [Fact]
    public void EveryElementTypePushesAssignsAndDestroys()
    {
        // Each block below pushes 1 to 3, copies into a second vector by Assign, reads the third
        // element from the copy, then destroys both and checks the copy is zeroed.
        std.OpaqueBlock24E f, f2;
        Module1.ConstructFloatPairDefault((std.iz*)&f, default);
        Module1.ConstructFloatPairDefault((std.iz*)&f2, default);
        for (float x = 1; x <= 3; x++)
            Module1.FloatVectorPushBack(&f, &x);
        Module1.FloatVectorAssign(&f2, &f);
        Assert.Equal(3f, *Module1.FloatVectorAt(&f2, 2));
        Module1.DestroyFloatVector(&f);
        Module1.DestroyFloatVector(&f2);
        Assert.True(AllNull(&f2));

        std.OpaqueBlock24H r, r2;
        Module1.ConstructWordAPairDefault((std.jb*)&r, default);
        Module1.ConstructWordAPairDefault((std.jb*)&r2, default);
        for (int i = 1; i <= 3; i++)
        {
            var x = new std.OpaqueWord8A { first = -i, second = 3 };
            // Move pushes alternate with copy pushes across the element types, so each of the two
            // paths is reached by several types.
            Module1.WordAVectorPushBackMove(&r, &x);
        }
        Module1.WordAVectorAssign(&r2, &r);
        // Index 2 was pushed with i = 3, so first is -3.
        Assert.Equal(-3, Module1.WordAVectorAt(&r2, 2)->first);
        Assert.Equal(3, Module1.WordAVectorAt(&r2, 2)->second);
        Module1.DestroyWordAVector(&r);
        Module1.DestroyWordAVector(&r2);
        Assert.True(AllNull(&r2));

        std.OpaqueBlock24I u, u2;
        Module1.ConstructWordBPairDefault((std.ja*)&u, default);
        Module1.ConstructWordBPairDefault((std.ja*)&u2, default);
        for (uint i = 1; i <= 3; i++)
        {
            var x = new std.OpaqueWord8B { first = i, second = uint.MaxValue };
            Module1.WordBVectorPushBack(&u, &x);
        }
        Module1.WordBVectorAssign(&u2, &u);
        std.ih uit;
        Module1.WordBVectorBegin(&u2, &uit);
        // One increment from the start reaches the element pushed with i = 2.
        Module1.WordBIteratorIncrement(&uit);
        Assert.Equal(2u, Module1.WordBIteratorDeref(&uit)->first);
        Assert.Equal(uint.MaxValue, Module1.WordBIteratorDeref(&uit)->second);
        Module1.DestroyWordBVector(&u);
        Module1.DestroyWordBVector(&u2);
        Assert.True(AllNull(&u2));

        std.OpaqueBlock24F n, n2;
        Module1.ConstructIntPairDefault((std.ny*)&n, default);
        Module1.ConstructIntPairDefault((std.ny*)&n2, default);
        for (int i = 1; i <= 3; i++)
            Module1.IntVectorPushBackMove(&n, &i);
        Module1.IntVectorAssign(&n2, &n);
        Assert.Equal(3, *Module1.IntVectorAt(&n2, 2));
        Module1.DestroyIntVector(&n);
        Module1.DestroyIntVector(&n2);
        Assert.True(AllNull(&n2));

        std.OpaqueBlock24G s, s2;
        Module1.ConstructShortPairDefault((std.nz*)&s, default);
        Module1.ConstructShortPairDefault((std.nz*)&s2, default);
        for (short i = 1; i <= 3; i++)
            Module1.ShortVectorPushBack(&s, &i);
        Module1.ShortVectorAssign(&s2, &s);
        Assert.Equal(3, *Module1.ShortVectorAt(&s2, 2));
        Module1.DestroyShortVector(&s);
        Module1.DestroyShortVector(&s2);
        Assert.True(AllNull(&s2));

        std.OpaqueBlock24K w, w2;
        Module1.ConstructUIntPairDefault((std.oa*)&w, default);
        Module1.ConstructUIntPairDefault((std.oa*)&w2, default);
        for (uint i = 1; i <= 3; i++)
            Module1.UIntVectorPushBackMove(&w, &i);
        Module1.UIntVectorAssign(&w2, &w);
        Assert.Equal(3u, *Module1.UIntVectorAt(&w2, 2));
        Module1.DestroyUIntVector(&w);
        Module1.DestroyUIntVector(&w2);
        Assert.True(AllNull(&w2));

        std.OpaqueBlock24L h, h2;
        Module1.ConstructUShortPairDefault((std.ob*)&h, default);
        Module1.ConstructUShortPairDefault((std.ob*)&h2, default);
        for (ushort i = 1; i <= 3; i++)
            Module1.UShortVectorPushBack(&h, &i);
        Module1.UShortVectorAssign(&h2, &h);
        Assert.Equal((ushort)3, *Module1.UShortVectorAt(&h2, 2));
        Module1.DestroyUShortVector(&h);
        Module1.DestroyUShortVector(&h2);
        Assert.True(AllNull(&h2));
    }
}
