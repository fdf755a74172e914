/*
 * Place of a sale: string id, location id and name, and TransNum.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsVerkaufOrt
{
    public string OrtId { get; set; }
    public int StandortId { get; set; }
    public string StandortBezeichung { get; set; }
    public int TransNum { get; set; }
}
