/*
 * One result row of the KombiticketsListe report, holding a ticket number, name, status,
 * VerkehrsAbschnitt, a count and an Umsatz amount, with no logic of its own.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.KombiticketsListe
{
    public sealed class KombiticketsListeZeile
    {
        public int KombiticketNr { get; set; }
        public string? KombiTicketName { get; set; }
        public string? KombiticketStatus { get; set; }
        public string? VerkehrsAbschnitt { get; set; }
        public int Anzahl { get; set; }
        public decimal Umsatz { get; set; }
    }
}
