namespace Briraria.Diagnostics;

/// <summary>
/// Wird von <see cref="Assert"/> geworfen, wenn eine Zusicherung nicht erfüllt ist.
/// </summary>
public sealed class AssertionException : Exception
{
    public AssertionException(string message) : base(message)
    {
    }
}
