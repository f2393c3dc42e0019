/*
 * Checks that an image handle frees whatever image it holds, including none, and that bytes in no
 * recognised format yield a null image.
 */
using Xunit;

public unsafe class ImageTests
{
    // The smallest JPEG: start of image, a JFIF header, end of image.
    static readonly byte[] TinyJpeg =
    {
        0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0x00, 0x01, 0x01, 0x00, 0x00, 0x01,
        0x00, 0x01, 0x00, 0x00, 0xFF, 0xD9,
    };

    /// <summary>
    /// The wrapper is constructed in freshly allocated memory. The tests release it only through
    /// FreeImage.
    /// </summary>
    static ImageWrapper* NewWrapper()
    {
        var wrapper = (ImageWrapper*)Module1.@new(8);
        Module1.ConstructImageWrapper(wrapper);
        return wrapper;
    }

    [Fact]
    public void ImageHandlesFreeTheirImage()
    {
        ImageWrapper* empty = NewWrapper();
        // The wrapper's first 8 bytes are the auto_ptr, so it can be read as one.
        Assert.True(Module1.ImagePtrGet((std.ImageAutoPtr*)empty) == null);
        Module1.FreeImage((HIMAGE__*)empty);

        ImageWrapper* wrapper = NewWrapper();
        fixed (byte* bytes = TinyJpeg)
            Module1.OpenImage((std.ImageAutoPtr*)wrapper, bytes, TinyJpeg.Length);
        Assert.True(Module1.ImagePtrArrow((std.ImageAutoPtr*)wrapper) != null);
        Module1.FreeImage((HIMAGE__*)wrapper);

        // A null handle is accepted.
        Module1.FreeImage(null);
    }

    [Fact]
    public void BytesThatAreNoImageGiveANullImage()
    {
        std.ImageAutoPtr image;
        fixed (byte* bytes = new byte[] { 1, 2, 3, 4 })
            Module1.OpenImage(&image, bytes, 4);
        Assert.True(Module1.ImagePtrGet(&image) == null);
        Module1.DestroyImagePtr(&image);
    }
}
