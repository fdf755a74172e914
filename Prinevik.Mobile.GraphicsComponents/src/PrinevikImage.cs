/*
 * Wraps a Skia image snapshot and encodes it as PNG.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikImage : IPrinevikImage
{
    private readonly SKImage skiaImage;

    public PrinevikImage(SKImage image)
    {
        skiaImage = image;
    }

    public IPrinevikImageData Encode()
    {
        // A quality of 100 is the top of Skia's 0 to 100 range.
        return new PrinevikImageData(skiaImage.Encode(SKEncodedImageFormat.Png, quality: 100));
    }
}
