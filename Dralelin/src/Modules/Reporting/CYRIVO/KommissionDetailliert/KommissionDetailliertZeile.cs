/*
 * One detail row of the KommissionDetailliert report, identifying customer and ProduktBelegnummer.
 * It carries a DatumZeit timestamp, product text fields, an Anzahl, a Produktpreis and an Umsatz,
 * none derived from the others here.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KommissionDetailliert
{
    public sealed class KommissionDetailliertZeile
    {
        public string? Kunde { get; set; }
        public int Kundennummer { get; set; }
        public string? ProduktBelegnummer { get; set; }
        public DateTime DatumZeit { get; set; }
        public string? ProduktBezeichnung { get; set; }
        public string? PersartGutschein { get; set; }
        public string? Rueckfahrt { get; set; }
        public string? Vertragsart { get; set; }
        public int Anzahl { get; set; }
        public decimal Produktpreis { get; set; }
        public decimal Umsatz { get; set; }
    }
}
