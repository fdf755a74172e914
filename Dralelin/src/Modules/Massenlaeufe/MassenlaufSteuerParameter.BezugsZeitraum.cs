using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Steuerungsparameter für einen abhängigen Zeitraum (aktuelles, letztes oder nächstes Intervall)
/// </summary>
[Table("ML_MassenlaufSteuerParameter_AbrechnungsBezugsZeitraum")]
public class MassenlaufAbrechnungsBezugsZeitraumSteuerparameter : MassenlaufBezugsZeitraumSteuerparameter
{
    /// <summary>
    /// Copied unchanged into the parameter that CreateParameter builds.
    /// </summary>
    public MassenlaufZeitraum AbrechnungsZeitraum { get; set; }
    public int Stichtag { get; set; } = 1;

    /// <summary>
    /// Builds the run parameter from the dialog settings. MassenlaufId is left at its default.
    /// </summary>
    public override MassenlaufParameter CreateParameter()
    {
        return new MassenlaufAbrechnungsBezugsZeitraumParameter
        {
            BezugsZeitraum = BezugsZeitraum,
            AbrechnungsZeitraum = AbrechnungsZeitraum,
            Stichtag = Stichtag,
        };
    }
}

/// <summary>
/// Steuerungsparameter für einen abhängigen Zeitraum (aktuelles, letztes oder nächstes Intervall)
/// </summary>
[Table("ML_MassenlaufSteuerParameter_BezugsZeitraum")]
public class MassenlaufBezugsZeitraumSteuerparameter : MassenlaufSteuerParameter
{
    public MassenlaufBezug BezugsZeitraum { get; set; }

    /// <summary>
    /// Copies only the month offset; period kind and cut-off day belong to the derived class.
    /// </summary>
    public override MassenlaufParameter CreateParameter()
    {
        return new MassenlaufBezugsZeitraumParameter
        {
            BezugsZeitraum = BezugsZeitraum,
        };
    }
}
