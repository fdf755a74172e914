/*
 * Holds encoded image bytes as SKData and copies them into a caller's stream.
 */
using System.IO;
using SkiaSharp;

namespace Prinevik.Mobile.Graphics.Components;

public class PrinevikImageData : IPrinevikImageData
{
    private readonly SKData skiaData;

    public PrinevikImageData(SKData data)
    {
        skiaData = data;
    }

    public void SaveTo(Stream stream)
    {
        skiaData.SaveTo(stream);
    }
}
