/*
 * Carries a progress report for a run: its art, a text, and a (position, length) pair.
 */
using Briraria.Diagnostics;

#nullable disable

namespace Dralelin.Modules.Massenlaeufe;

public sealed class MassenlaufStatusMessage
{
    public (int position, int length) CurrentStatus { get; set; }
    public MassenlaufArt MassenlaufArt { get; set; }
    public string Message { get; set; }

    public MassenlaufStatusMessage()
    {
    }

    /// <summary>
    /// Without an explicit position the status is (0, int.MaxValue). Every constructor except the
    /// parameterless one asserts that the art is not null.
    /// </summary>
    public MassenlaufStatusMessage(MassenlaufArt massenlaufArt)
        : this(0, int.MaxValue, massenlaufArt, string.Empty)
    {
    }

    public MassenlaufStatusMessage(MassenlaufArt massenlaufArt, string message)
        : this(0, int.MaxValue, massenlaufArt, message)
    {
    }

    public MassenlaufStatusMessage(int position, int length, MassenlaufArt massenlaufArt, string message = null)
    {
        Assert.NotNull(massenlaufArt, nameof(massenlaufArt));
        MassenlaufArt = massenlaufArt;
        Message = message;
        CurrentStatus = (position, length);
    }
}
