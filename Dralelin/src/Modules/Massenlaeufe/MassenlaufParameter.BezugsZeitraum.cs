/*
 * Defines two parameter types stored in separate tables. The base one holds only a Bezug. The
 * derived one adds a billing period and a Stichtag, so it can be passed through the interface into
 * the period calculation.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.Massenlaeufe;

[Table("ML_MassenlaufParameter_AbrechnungsBezugsZeitraum")]
public class MassenlaufAbrechnungsBezugsZeitraumParameter : MassenlaufBezugsZeitraumParameter, IHaveMassenlaufAbrechnungsZeitraum
{
    public MassenlaufZeitraum AbrechnungsZeitraum { get; set; }
    /// <summary>
    /// Defaults to the first day of the month when no value is set.
    /// </summary>
    public int Stichtag { get; set; } = 1;
}

[Table("ML_MassenlaufParameter_BezugsZeitraum")]
public class MassenlaufBezugsZeitraumParameter : MassenlaufParameter
{
    public MassenlaufBezug BezugsZeitraum { get; set; }
}
