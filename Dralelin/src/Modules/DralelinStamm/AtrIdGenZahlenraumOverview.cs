/*
 * Unannotated copy of the range entity's properties except Bereich, used as the other side of
 * AtrIdGenZahlenraum.IdEquals; its strings lack the required modifier, so they may stay null.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class AtrIdGenZahlenraumOverview : DbEntity
{
    public int ZahlenraumId { get; set; }
    public int MandantId { get; set; }
    public string ZahlenraumGruppe { get; set; }
    public string Bezeichnung { get; set; }
    public bool Aktiv { get; set; }
    public bool Bearbeitbar { get; set; }
    public string Modul { get; set; }
    public string Objekt { get; set; }
    public int? Buchungskreis { get; set; }
    public string Art { get; set; }
    public long FirstId { get; set; }
    public long LastId { get; set; }
    public long NextId { get; set; }
    public DateTime ValidFrom { get; set; }
}
