/*
 * A display value whose value and display text are the same string, which can be changed through
 * the Value setter.
 */
namespace Briraria.Collections;

public sealed class SingleTextDisplayValue : IDisplayValue<string>
{
    private string backend;

    public SingleTextDisplayValue()
    {
        // Starts with an empty string, whereas the other constructor stores whatever it is given,
        // including null.
        backend = string.Empty;
    }

    public SingleTextDisplayValue(string value)
    {
        backend = value;
    }

    public string Value
    {
        get { return backend; }
        set { backend = value; }
    }
    public string DisplayText
    {
        // A null value shows as empty text, so ToString then gives ''.
        get { return backend ?? string.Empty; }
    }

    object IDisplayValue.Value
    {
        get { return Value; }
    }

    public override string ToString()
    {
        return "'" + DisplayText + "'";
    }
}
