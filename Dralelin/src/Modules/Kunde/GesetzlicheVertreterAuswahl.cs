/*
 * Filter choice for legal representatives, only with or only without, each with a German label.
 */
using System.ComponentModel;

namespace Dralelin.Modules.Kunde
{
    public enum GesetzlicheVertreterAuswahl
    {
        [Description("Nur mit gesetz. Vertreter")]
        NurMitGesetzlichenVertretern,
        [Description("Nur ohne gesetz. Vertreter")]
        NurOhneGesetzlicheVertreter,
    }
}
