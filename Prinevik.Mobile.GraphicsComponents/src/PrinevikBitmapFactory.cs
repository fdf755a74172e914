/*
 * Skia-backed bitmap factory; both methods wrap the resulting SKBitmap in a PrinevikBitmap.
 */
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;
public class PrinevikBitmapFactory : IPrinevikBitmapFactory
{
    public IPrinevikBitmap Decode(byte[] imageBytes)
    {
        // SKBitmap.Decode returns null when the bytes cannot be decoded, and the wrapper then
        // holds null.
        return new PrinevikBitmap(SKBitmap.Decode(imageBytes));
    }

    public IPrinevikBitmap Create(int width, int height)
    {
        // Uses the platform's native 32-bit color type with premultiplied alpha, so a 10 by 20
        // request holds 200 pixels of 4 bytes each.
        return new PrinevikBitmap(new SKBitmap(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul));
    }
}
