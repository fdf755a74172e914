/*
 * Creates surfaces over caller-supplied pixel memory or sized like an existing bitmap, and defines
 * the text alignment choices.
 */
using System;

namespace Prinevik.Mobile.Graphics.Components;

public interface IPrinevikSurfaceFactory
{
    IPrinevikSurface Create(int widht, int height, IntPtr pixels, int rowBytes);
    IPrinevikSurface Create(IPrinevikBitmap bitmap);
}

public enum PrinevikAlign
{
    Center,
    Left,
    Right,
}
