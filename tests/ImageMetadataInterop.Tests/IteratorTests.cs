/*
 * Walks the three metadata containers through their iterator helpers. The Exif list is walked by
 * following next pointers from the head, the IPTC vector in 24-byte steps, and an XMP pair by
 * comparison and dereference. The Exif and IPTC walks also check that an empty container gives
 * begin equal to end.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class IteratorTests
{
    [Fact]
    public void ExifIptcAndXmpEntriesAreWalkedInOrder()
    {
        // list<Exifdatum>: a circular list through its head node; each node is next, prev, then the
        // Exifdatum.
        var nodes = stackalloc long[4 * 5];
        long* head = nodes;
        for (int i = 0; i < 4; i++)
        {
            // Node i's next is node i+1 and its prev is node i−1, modulo 4. So node 0 is the head
            // and nodes 1 to 3 are the entries.
            nodes[i * 5] = (long)(nodes + (i + 1) % 4 * 5);
            nodes[i * 5 + 1] = (long)(nodes + (i + 3) % 4 * 5);
        }

        var exif = stackalloc long[2] { (long)head, 3 };
        std.bu it, end;
        Module1.ExifBegin((Exiv2.ExifData*)exif, &it);
        Module1.ExifEnd((Exiv2.ExifData*)exif, &end);
        var visited = new List<long>();
        while (Module1.ExifIteratorNotEqual((std.el*)&it, (std.el*)&end))
        {
            // Dereference and arrow give the same Exifdatum address.
            Assert.Equal((long)Module1.ExifIteratorDeref(&it), (long)Module1.ExifIteratorArrow((std.el*)&it));
            visited.Add((long)Module1.ExifIteratorDeref(&it));
            *(long*)&it = **(long**)&it;
        }

        // Each Exifdatum starts 16 bytes, two longs, into its node: node 1 begins at long 5, so
        // its datum is at long 7, then 12 and 17.
        Assert.Equal(new[] { (long)(nodes + 7), (long)(nodes + 12), (long)(nodes + 17) }, visited);

        // A head that points at itself is an empty list, so begin equals end at once.
        head[0] = head[1] = (long)head;
        Module1.ExifBegin((Exiv2.ExifData*)exif, &it);
        Assert.False(Module1.ExifIteratorNotEqual((std.el*)&it, (std.el*)&end));

        // vector<Iptcdatum>: first, last, end; 24 bytes an element.
        var data = stackalloc byte[3 * 24];
        // Three 24-byte elements, so last is 72 bytes past first.
        var iptc = stackalloc long[3] { (long)data, (long)(data + 72), (long)(data + 72) };
        std.bt at, last;
        Module1.IptcBegin((Exiv2.IptcData*)iptc, &at);
        Module1.IptcEnd((Exiv2.IptcData*)iptc, &last);
        visited.Clear();
        for (; Module1.IptcIteratorNotEqual((std.eh*)&at, (std.eh*)&last); Module1.IptcIteratorIncrement((std.eh*)&at))
        {
            Assert.Equal((long)Module1.IptcIteratorDeref(&at), (long)Module1.IptcIteratorGet((std.eh*)&at));
            visited.Add((long)Module1.IptcIteratorDeref(&at));
        }

        Assert.Equal(new[] { (long)data, (long)(data + 24), (long)(data + 48) }, visited);

        // An all-null vector is also empty.
        iptc[0] = iptc[1] = iptc[2] = 0;
        Module1.IptcBegin((Exiv2.IptcData*)iptc, &at);
        Module1.IptcEnd((Exiv2.IptcData*)iptc, &last);
        Assert.False(Module1.IptcIteratorNotEqual((std.eh*)&at, (std.eh*)&last));

        long xmp = (long)data, xmpEnd = (long)(data + 16);
        Assert.True(Module1.XmpIteratorNotEqual((std.na*)&xmp, (std.na*)&xmpEnd));
        Assert.Equal(xmp, (long)Module1.XmpIteratorDeref((std.mz*)&xmp));
        Assert.False(Module1.XmpIteratorNotEqual((std.na*)&xmpEnd, (std.na*)&xmpEnd));
    }
}
