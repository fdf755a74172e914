/*
 * Line data of a sale: id, network and short names, and a version id.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsVerkaufLinie
{
    public int LinieId { get; set; }
    public string NetzBezeichnung { get; set; }
    public string BezeichnungKurz { get; set; }
    public int VersionId { get; set; }
}
