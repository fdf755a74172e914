/*
 * Filter for loading Massenlaeufe by MassenlaufArtId within the DatumVon to DatumBis range,
 * optionally only active ones.
 */
namespace Dralelin.Modules.Massenlaeufe.Requests;

public class MassenlaeufeRequestContext
{
    public string MassenlaufArtId { get; set; }

    public DateTime DatumVon { get; set; }

    public DateTime DatumBis { get; set; }

    public bool NurAktiveLaden { get; set; }
}
