/*
 * Creates colors from a hex code string.
 */
namespace Prinevik.Mobile.Graphics.Components;
public interface IPrinevikColorFactory
{
    IPrinevikColor CreateColor(string hexCode);
}
