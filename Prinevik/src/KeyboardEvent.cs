/*
 * Holds a keyboard height; any positive height counts as visible.
 */
namespace Prinevik;

public class KeyboardEvent
{
    public double KeyboardHeight { get; set; }
    public bool IsVisible => KeyboardHeight > 0;
}
