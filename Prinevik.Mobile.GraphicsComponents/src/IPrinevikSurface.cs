/*
 * Disposable drawing surface: draw through its Canvas, then call Snapshot to get an image to
 * encode.
 */
using System;

namespace Prinevik.Mobile.Graphics.Components;

public interface IPrinevikSurface : IDisposable
{
    IPrinevikCanvas Canvas { get; }
    IPrinevikImage Snapshot();
}
