/*
 * Payment data of an incident: the demanded and paid amounts with their own currencies, the
 * payment route and card details, and an optional voucher. ToString summarises only the demanded
 * and paid parts.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallZahlung
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        [Display(Name = "Mandant ID")]
        public int MandantId { get; set; }

        /// <summary>
        /// Each amount is paired with its own currency property. Nothing here checks that the
        /// demanded and paid currencies match or converts between them.
        /// </summary>
        [Display(Name = "Geforderter Betrag")]
        public decimal GeforderteBetrag { get; set; }

        [Display(Name = "Geforderte Währung")]
        public Waehrung GeforderteBetragWaehrung { get; set; }

        [Display(Name = "Bezahlter Betrag")]
        public decimal BezahlterBetrag { get; set; }

        [Display(Name = "Bezahlte Währung")]
        public Waehrung BezahlterBetragWaehrung { get; set; }

        [Display(Name = "Quittungsnummer")]
        public string QuittungsNummer { get; set; }

        [Display(Name = "Zahlweg")]
        public ZahlWeg ZahlWeg { get; set; }

        [Display(Name = "Kartennummer")]
        public string KartenNummer { get; set; }

        [Display(Name = "Kartenart")]
        public ZahlungsKartenArt KartenArt { get; set; }

        /// <summary>
        /// Nullable, unlike the other two amounts: null means no voucher value is recorded. The
        /// voucher fields are left out of ToString.
        /// </summary>
        [Display(Name = "Gutschein Betrag")]
        public decimal? GutscheinBetrag { get; set; }

        [Display(Name = "Gutschein Währung")]
        public Waehrung GutscheinBetragWaehrung { get; set; }

        [Display(Name = "Gutschein Nummer")]
        public string GutscheinNummer { get; set; }

        /// <summary>
        /// Amounts use "N2" with the current culture. For example, 1234.5 demanded and 60 paid,
        /// under German culture, give "Gefordert: 1.234,50 &lt;Description&gt;, Bezahlt: 60,00
        /// &lt;Description&gt;". Under en-US culture, the first amount would read "1,234.50".
        /// </summary>
        public override string ToString()
        {
            return
                $"Gefordert: {GeforderteBetrag.ToString("N2", CultureInfo.CurrentCulture)} {this.GeforderteBetragWaehrung.Description}, " +
                $"Bezahlt: {BezahlterBetrag.ToString("N2", CultureInfo.CurrentCulture)} {this.BezahlterBetragWaehrung.Description}";
        }
    }
}
