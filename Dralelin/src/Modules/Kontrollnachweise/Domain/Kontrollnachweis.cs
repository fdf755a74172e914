/*
 * Three record shapes: Kontrollnachweis, plus SasionCard and WebTicket. SasionCard and WebTicket
 * each refer to a Kontrollnachweis by its string KontrollNachweisId and carry their own TransNum.
 * AvsUebertragung is nullable, so null marks a Kontrollnachweis that has no value set there.
 */
namespace Dralelin.Modules.Kontrollnachweise.Domain;

public class Kontrollnachweis
{
    public string KontrollNachweisId { get; set; }

    public string VorgangId { get; set; }

    public int GueltigkeitId { get; set; }

    public int TicketTypId { get; set; }

    public string Ticketnnummer { get; set; }

    public DateTime Transaktionszeit { get; set; }

    public string IPAdresse { get; set; }

    public int TransNum { get; set; }

    public string PartnerId { get; set; }

    public DateTime? AvsUebertragung { get; set; }
}

public sealed class SasionCard
{
    public string SaisonCardId { get; set; }

    public string KontrollNachweisId { get; set; }

    /// <summary>
    /// Non-nullable DateTime, so a card with no value set holds DateTime.MinValue.
    /// </summary>
    public DateTime JahrezahlGueltigkeit { get; set; }

    public string Personenart { get; set; }

    public string RadKennzeichen { get; set; }

    public int TransNum { get; set; }
}

public sealed class WebTicket
{
    public string WebTicketId { get; set; }

    public string KontrollNachweisId { get; set; }

    public int ProduktId { get; set; }

    public string Produktname { get; set; }

    public string Personenart { get; set; }

    public string StartHafen { get; set; }

    public string ZielHafen { get; set; }

    /// <summary>
    /// GueltigAb, GueltiBis and Austellungsdatum are non-nullable, so an unset value is
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime GueltigAb { get; set; }

    public DateTime GueltiBis { get; set; }

    public DateTime Austellungsdatum { get; set; }

    public int TransNum { get; set; }
}
