/*
 * Image snapshot that can be encoded into saveable image data.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikImage
{
    IPrinevikImageData Encode();
}
