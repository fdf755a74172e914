/*
 * Describes one subscription ticket: holder, entitlement period and number, barcode payloads,
 * product and tariff-zone texts, and price. Computed properties turn these values into display
 * forms. They give the holder name, validity state against the current clock, a status color, and
 * formatted dates. Every computed value is evaluated anew on each read, so results can change over
 * time without any setter being called.
 */
using System;
using Briraria;
using Microsoft.Maui.Graphics;
using Prinevik.Models;

namespace Prinevik.Mobile.Module.Abo.Models
{
    public sealed class AboTicket: BetriebStructure
    {
        public DateTime? GekauftAm { get; set; }
        
        public string Vorname { get; set; }

        public string Nachname { get; set; }

        /// <summary>
        /// Null parts are treated as empty, so both null gives a single space.
        /// </summary>
        public string VollerName => (Vorname ?? string.Empty) + " " + (Nachname ?? string.Empty);

        /// <summary>
        /// Names longer than 34 characters are cut to 31 plus "...", so a 40-character name shows
        /// as exactly 34 characters.
        /// </summary>
        public string VollerNameMax34 => VollerName.Length > 34 ? VollerName.Substring(0,31) + "..." : VollerName;        
        
        public DateTime? GeburtsDatum { get; set; }       

        public DateTime BerGueltigkeitsBeginn { get; set; }
        
        public DateTime BerGueltigkeitsEnde { get; set; }
        
        public string BerOrgLangText { get; set; }
        
        public string Berechtigungsnummer { get; set; }
        
        public bool IsBerechtigungsnummerVisible { get; set; }
        
        public string BarcodeContentHex { get; set; }
        
        public string BarcodeImagePngBase64 { get; set; }
        
        public int? Vertragsnummer { get; set; }
        
        /// <summary>
        /// Decodes on every access; a null value throws ArgumentNullException and malformed Base64
        /// throws FormatException.
        /// </summary>
        public byte[] BarcodeData => Convert.FromBase64String(BarcodeImagePngBase64);

        public string ProduktBezeichnung { get; set; }

        public string ProduktGruppeBezeichnung { get; set; }

        public string ProduktArtBezeichnung { get; set; }

        public string ProduktHinweisText { get; set; }

        public string PreisStufeBeschreibung { get; set; }

        public string Preisstufe { get; set; }

        public string StartTarifgebiet { get; set; }
        
        public string ZielTarifgebiet { get; set; }

        public string StartTarifgebietName { get; set; }
        
        public string ZielTarifgebietName { get; set; }

        public bool HasZielTarifgebiet => !ZielTarifgebietName.IsNullOrEmpty();

        public bool ProduktPersoenlich { get; set; }

        public int? PreisInEuroCent { get; set; }

        public decimal? MwstInProzent { get; set; }

        public string RelationLangText { get; set; }

        public string Mitnahmeregeln { get; set; }

        /// <summary>
        /// Compared with local DateTime.Now at each read, so the same instance changes state as
        /// time passes.
        /// </summary>
        public bool IstZukuenftigGueltig => BerGueltigkeitsBeginn > DateTime.Now;

        public bool IstAbglaufen => BerGueltigkeitsEnde < DateTime.Now;

        /// <summary>
        /// True when beginning ≤ now ≤ end, so both boundary instants count as valid.
        /// </summary>
        public bool IsGueltig => !IstZukuenftigGueltig && !IstAbglaufen;

        /// <summary>
        /// One color marks tickets not yet valid; every other ticket, expired ones included, gets
        /// the second color.
        /// </summary>
        public Color GueltigkeitsColor =>
            IstZukuenftigGueltig ? Color.FromArgb("#424242") : Color.FromArgb("#2E7D32");

        /// <summary>
        /// In custom date formats the dot is literal, so the output is always day.month.year,
        /// joined by " - ".
        /// </summary>
        public string GueltigkeitLongText => BerGueltigkeitsBeginn.ToString("dd.MM.yyyy") +
                                          " - " +
                                          BerGueltigkeitsEnde.ToString("dd.MM.yyyy");

        public string GueltigBeginnDate => BerGueltigkeitsBeginn.ToString("dd.MM.yyyy");

        public string GueltigEndeDate => BerGueltigkeitsEnde.ToString("dd.MM.yyyy");
    }
}
