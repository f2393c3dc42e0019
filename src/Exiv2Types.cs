using System.Runtime.InteropServices;

// Exiv2's types as the module sees them: enums at Exiv2's values, and objects that are only
// reached through pointers, sized as the Microsoft compiler lays them out on x64.
namespace Exiv2
{
    internal enum ByteOrder
    {
        invalidByteOrder = 0,
        littleEndian,
        bigEndian
    }

    internal enum TypeId
    {
        unsignedShort = 3,
        unsignedLong = 4,
        unsignedRational = 5,
        signedShort = 8,
        signedLong = 9,
        signedRational = 10
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Image { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Value { }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct AsciiValue { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct DataValue { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ExifKey { }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct IptcKey { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct XmpKey { }

    // A vftable pointer, then the key and value pointers.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct Exifdatum { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct Iptcdatum { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct Xmpdatum { }

    // The list<Exifdatum>.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ExifData { }

    // The vector<Iptcdatum>.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct IptcData { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct XmpData { }

    // The data pointer first, then the size.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct DataBuf { }
}
