/*
 * Describes one cart entry waiting for checkout: the product name, price, price level and validity
 * that are shown, the person the ticket is for, and the tariff, VAT and area numbers. Members with
 * internal setters can only be written from inside this assembly. Outside code can set only the
 * name, price, price level, validity and person.
 */
using Prinevik.Mobile.Services.Customer.Domain;

namespace Prinevik.Mobile.Module.Tarife.Domain
{
    public class WarenkorbCheckoutItem
    {
        public string? Produktname { get; set; }
        public int PreisInCent { get; set; }
        public string? Preisstufe { get; set; }
        public DateTime? Gueltigkeit { get; set; }
        /// <summary>
        /// This is not marked required, so it stays null until it is assigned.
        /// </summary>
        public WarenkorbPerson Person { get; set; }

        public int TarifVersionId { get; internal set; }
        public int ProduktId { get; internal set; }
        public int ProduktPreisMwstId { get; internal set; }
        public int TarifTyp { get; internal set; }
        public int ProduktPreisMwstInCent { get; internal set; }
        public string? StartHaltestellenBezeichnung { get; internal set; }
        public int? StartHaltestellenNummer { get; internal set; }
        public int StartTarifgebietNummer { get; internal set; }
        public int ZielTarifgebietNummer { get; internal set; }
        /// <summary>
        /// Area numbers between start and end are kept as unsigned values, unlike the int start and
        /// end numbers; the list is null until assigned.
        /// </summary>
        public List<uint> ViaTarifgebietNummer { get; internal set; }
    }

    /// <summary>
    /// Personal data for the ticket holder; first name, last name and birth date must be given when
    /// an instance is created.
    /// </summary>
    public class WarenkorbPerson
    {
        // Mein Ticket für mich
        public bool IsTicketForMe { get; set; } = true;

        // Wenn kein Ticket für mich
        public string? AndredId { get; set; }
        public required string Vorname { get; set; }
        public required string Nachname { get; set; }
        public CustomerGender Geschlecht { get; set; }
        public required DateTime Geburtsdatum { get; set; }
        public string? Strasse { get; set; }
        public string? Hausnummer { get; set; }
        public string? HausnummerZusatz { get; set; }
        public string? Postleitzahl { get; set; }
        public string? Ort { get; set; }
        public string? LandId { get; set; }
        /// <summary>
        /// Joins first and last name with one space, so "A" and "B" give "A B".
        /// </summary>
        public string VollerName => Vorname + " " + Nachname;
    }
}
