/*
 * Read-only color exposing red, green, blue and alpha channel values.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikColor
{
    public int Red { get; }
    public int Green { get; }
    public int Blue { get; }
    public int Alpha { get; }
}
