/*
 * Calls module members on stack storage reached through pointers: an int vector is filled from an
 * array, read back and destroyed; a pair of 1 and 250 goes to eight bytes big-endian and back; a
 * narrow string gets ANSI text, is printed and freed.
 */
using System;
using System.Runtime.InteropServices;

// A few of the module's jobs, called the way the rest of the module calls them.
internal static unsafe class Program
{
    private static void Main()
    {
        std.OpaqueBlock24F numbers;
        Module1.ConstructIntPairDefault((std.ny*)&numbers, default);
        Module1.CopyIntArray(new[] { 3, 1, 4, 1, 5 }, &numbers);
        // The vector's first and last pointers sit at offsets 0 and 8; their byte gap divided by 4
        // is the count, so five ints 20 bytes apart give 5.
        long count = (*((long*)&numbers + 1) - *(long*)&numbers) / sizeof(int);
        var items = new string[count];
        for (int i = 0; i < count; i++)
            items[i] = Module1.IntVectorAt(&numbers, (ulong)i)->ToString();
        Console.WriteLine("vector: " + string.Join(" ", items));
        Module1.DestroyIntVector(&numbers);

        var bytes = new byte[8];
        var exposure = new std.OpaqueWord8B { first = 1, second = 250 };
        std.OpaqueWord8B back;
        fixed (byte* buf = bytes)
        {
            int size = Module1.WriteWordB(buf, exposure, Exiv2.ByteOrder.bigEndian);
            Module1.ReadWordB(&back, buf, Exiv2.ByteOrder.bigEndian);
            Console.WriteLine($"URational: {size} bytes {BitConverter.ToString(bytes)} -> {back.first}/{back.second}");
        }

        std.dq text;
        Module1.ConstructNarrowPairDefault((std.gp*)&text, default);
        Module1.TidyInitNarrowString(&text);
        IntPtr ansi = Marshal.StringToHGlobalAnsi("Exposure time 1/250 s");
        Module1.AssignNarrowString(&text, (sbyte*)ansi);
        Marshal.FreeHGlobal(ansi);
        Console.WriteLine("string: " + Module1.ToClrString(&text));
        Module1.TidyDeallocateNarrowString(&text);
    }
}
