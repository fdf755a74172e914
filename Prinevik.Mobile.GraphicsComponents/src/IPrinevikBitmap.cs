/*
 * Abstraction over a pixel bitmap: its size, per-pixel color reads and the native object behind
 * it.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikBitmap
{
    int Width { get; }
    int Height { get; }
    IPrinevikColor GetPixelColor(int i, int j);
    object GetNativeBitmap();
}
