// Stand-in for the Exiv2 members that the module calls, built over Debian's libexiv2. The module
// declares them as functions of its own with C# signatures and expects the Microsoft layout, which
// libexiv2's C++ interface does not give; so each is exported here under the name Module1.cs
// declares and hands its work to libexiv2. It is not Exiv2 and holds nothing but these calls.
#include <exiv2/exiv2.hpp>

#include <stdint.h>

#define EXPORT extern "C" __attribute__((visibility("default")))

using Exiv2::byte;
using Exiv2::ByteOrder;

namespace {

// Rational and URational as the module passes them by value: two 32-bit halves.
struct SignedPair {
    int32_t first;
    int32_t second;
};

struct UnsignedPair {
    uint32_t first;
    uint32_t second;
};

// What the module's auto_ptr<Image> points at: an object whose vtable slot 0 is a scalar deleting
// destructor, as the Microsoft compiler lays it out, so that the module can delete it.
class ImageHandle final {
public:
    explicit ImageHandle(Exiv2::Image* image) : image_(image) {}

    // Deletes the image, and the handle itself when bit 0 of the flags is set.
    virtual ImageHandle* scalarDeletingDestructor(unsigned int flags)
    {
        delete image_;
        image_ = 0;
        if (flags & 1) {
            delete this;
        }
        return this;
    }

private:
    Exiv2::Image* image_;
};

}  // namespace

EXPORT uint16_t GetUShort(const byte* buf, ByteOrder byteOrder) { return Exiv2::getUShort(buf, byteOrder); }

EXPORT uint32_t GetULong(const byte* buf, ByteOrder byteOrder) { return Exiv2::getULong(buf, byteOrder); }

EXPORT int16_t GetShort(const byte* buf, ByteOrder byteOrder) { return Exiv2::getShort(buf, byteOrder); }

EXPORT int32_t GetLong(const byte* buf, ByteOrder byteOrder) { return Exiv2::getLong(buf, byteOrder); }

EXPORT float GetFloat(const byte* buf, ByteOrder byteOrder) { return Exiv2::getFloat(buf, byteOrder); }

EXPORT double GetDouble(const byte* buf, ByteOrder byteOrder) { return Exiv2::getDouble(buf, byteOrder); }

// getRational and getURational return their pair through the first pointer.
EXPORT SignedPair* GetWordA(SignedPair* result, const byte* buf, ByteOrder byteOrder)
{
    Exiv2::Rational value = Exiv2::getRational(buf, byteOrder);
    result->first = value.first;
    result->second = value.second;
    return result;
}

EXPORT UnsignedPair* GetWordB(UnsignedPair* result, const byte* buf, ByteOrder byteOrder)
{
    Exiv2::URational value = Exiv2::getURational(buf, byteOrder);
    result->first = value.first;
    result->second = value.second;
    return result;
}

EXPORT int UShortToBytes(byte* buf, uint16_t t, ByteOrder byteOrder) { return (int)Exiv2::us2Data(buf, t, byteOrder); }

EXPORT int ULongToBytes(byte* buf, uint32_t t, ByteOrder byteOrder) { return (int)Exiv2::ul2Data(buf, t, byteOrder); }

EXPORT int ShortToBytes(byte* buf, int16_t t, ByteOrder byteOrder) { return (int)Exiv2::s2Data(buf, t, byteOrder); }

EXPORT int LongToBytes(byte* buf, int32_t t, ByteOrder byteOrder) { return (int)Exiv2::l2Data(buf, t, byteOrder); }

EXPORT int FloatToBytes(byte* buf, float t, ByteOrder byteOrder) { return (int)Exiv2::f2Data(buf, t, byteOrder); }

EXPORT int DoubleToBytes(byte* buf, double t, ByteOrder byteOrder) { return (int)Exiv2::d2Data(buf, t, byteOrder); }

EXPORT int WordAToBytes(byte* buf, SignedPair t, ByteOrder byteOrder)
{
    return (int)Exiv2::r2Data(buf, Exiv2::Rational(t.first, t.second), byteOrder);
}

EXPORT int WordBToBytes(byte* buf, UnsignedPair t, ByteOrder byteOrder)
{
    return (int)Exiv2::ur2Data(buf, Exiv2::URational(t.first, t.second), byteOrder);
}

// ImageFactory::open on the bytes, into the auto_ptr at result. Bytes that libexiv2 cannot open
// give a null image: no C++ exception may leave this library.
EXPORT ImageHandle** OpenImage(ImageHandle** result, const byte* buf, int size)
{
    *result = 0;
    try {
        Exiv2::Image::AutoPtr image = Exiv2::ImageFactory::open(buf, size);
        if (image.get() != 0) {
            *result = new ImageHandle(image.get());
            image.release();
        }
    } catch (...) {
        *result = 0;
    }
    return result;
}
