/*
 * Reference interval for a mass run: retroactive, current or next; None is 0 and has no label.
 */
using System.ComponentModel;

namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufBezug
    {
        None,
        [Description("rückwirkend")]
        Rueckwirkend,
        [Description("aktuelles Intervall")]
        AktuellesIntervall,
        [Description("nächstes Intervall")]
        NaechstesIntervall,
    }
}
