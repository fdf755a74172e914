/*
 * Shift record with account data, start and end times and the list of its sales. Verkaeufe is not
 * initialised here, so it stays null until a caller assigns it.
 */
using Dralelin.Modules.VertriebsSystem.Verkauf;

namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsSchicht
{
    public VertriebsStelleKonto VertriebsStelleKonto { get; set; }
    public string SchichtId { get; set; }
    public int MandantId { get; set; }
    public int AccountId { get; set; }
    public string AccountName { get; set; }
    public string Dienstnummer { get; set; }
    public DateTime Beginn { get; set; }
    public DateTime Ende { get; set; }
    public string GeraeteNummer { get; set; }
    public int TransNum { get; set; }
    public List<VertriebsVerkauf> Verkaeufe { get; set; }
}
