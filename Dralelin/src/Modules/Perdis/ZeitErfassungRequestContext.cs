/*
 * Carries the PersonalNummer for which time-recording data is requested.
 */
using Dralelin.Modules.DatenBroadcaster;

namespace Dralelin.Modules.Perdis;

public sealed class ZeitErfassungRequestContext
{
    public int PersonalNummer { get; set; }
}
