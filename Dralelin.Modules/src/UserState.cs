/*
 * State of the signed-in user: the authentication flag, the account, linked customers and
 * permissions. NotAuthenticated returns an instance with everything else unset.
 */
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.VertriebsSystem;

namespace Dralelin.Modules;

public sealed class UserState
{
    public bool Authenticated { get; set; }
    public string UserName { get; set; }
    public int AccountId { get; set; }
    public KundeAccountVerknuepfung[] KundenVerknuepfungen { get; set; }
    public KundeKey AccountKunde { get; set; }
    public List<string> Berechtigungen { get; set; }

    public static UserState NotAuthenticated()
    {
        return new UserState { Authenticated = false };
    }

    /// <summary>
    /// Requires KundenVerknuepfungen to be set: NotAuthenticated leaves it null, and Any then
    /// throws.
    /// </summary>
    public bool HasKunde(KundeKey kundeKey)
    {
        return KundenVerknuepfungen.Any(verknuepfteKunde => verknuepfteKunde.KundeKey == kundeKey);
    }
}
