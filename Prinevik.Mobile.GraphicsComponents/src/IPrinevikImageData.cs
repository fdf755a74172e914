/*
 * Encoded image bytes that can be written to a stream.
 */
using System.IO;

namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikImageData
{
    void SaveTo(Stream stream);
}
