/*
 * Produces bitmaps, either blank at a given size or decoded from encoded image bytes.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikBitmapFactory
{
    IPrinevikBitmap Create(int width, int height);
    IPrinevikBitmap Decode(byte[] imageBytes);
}
