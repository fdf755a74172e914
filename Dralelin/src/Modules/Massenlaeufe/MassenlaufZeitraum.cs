/*
 * Billing interval lengths of one, three or twelve months; None is 0 and has no label.
 */
using System.ComponentModel;

namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufZeitraum
    {
        None,
        [Description("1 Monat")]
        Monat,
        [Description("3 Monate")]
        Quartal,
        [Description("12 Monate")]
        Jahr,
    }
}
