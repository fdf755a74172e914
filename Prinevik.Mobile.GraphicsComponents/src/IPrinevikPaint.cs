/*
 * Disposable drawing style that hands its native paint object to canvases.
 */
using System;

namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikPaint : IDisposable
{
    object GetNativePaint();
}
