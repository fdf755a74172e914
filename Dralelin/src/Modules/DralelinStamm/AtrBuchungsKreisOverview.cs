/*
 * Slim row with the key pair and Bezeichnung, compared by AtrBuchungsKreis.IdEquals.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrBuchungsKreisOverview : DbEntity
{
    public int MandantId { get; set; }

    public int BuchungsKreisId { get; set; }

    public string Bezeichnung { get; set; }
}
