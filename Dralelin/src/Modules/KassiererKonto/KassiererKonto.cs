/*
 * Request and response shapes for a cashier account's open amount and its entries, plus the
 * account, booking and sale records those responses carry. Amounts are kept as integer cents. They
 * become text such as "€ 12.34" only through the ConvertToEuro helpers, which the booking and the
 * sale define identically.
 */
using System.Globalization;
using Briraria;

namespace Dralelin.Modules.KassiererKonto;

public class GetKassiererOffenenBetragRequest
{
    public int KassiererAccountId { get; set; }
    
    public string AccountName { get; set; }
}

public class GetKassiererOffenenBetragResponse
{
    public double OffenerBetrag { get; set; }
}

public sealed class KassiererKontenEintraegeRequest
{
    public int KassiererAccountId { get; set; }
    
    public string KassiererId { get; set; }
    
    public DateTime? DatumVon { get; set; }
    
    public DateTime? DatumBis { get; set; }
}

public sealed class KassiererKontenEintraegeResponse
{
    public int VerkaeufeGesamt { get; set; }
    
    public int BuchungenGesamt { get; set; }
    
    public List<KassiererKontoBuchung> Buchungen { get; set; }
    
    public List<KassiererKontoVerkauf> Verkaeufe { get; set; }
}

public sealed class KassiererKonto
{
    public int Id { get; set; }

    public string Bezeichnung { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public override string ToString()
    {
        // Builds "Bezeichnung - Vorname Nachname", adding the space only when Vorname is
        // non-empty: Bezeichnung "K1", Vorname "A" and Nachname "B" give "K1 - A B".
        return Bezeichnung + " - " + Vorname + (Vorname.IsNullOrEmpty() ? string.Empty : " ") + Nachname;
    }
}

public sealed class KassiererKontoBuchung
{
    public DateTime Zeit { get; set; }

    public int BetragInCent { get; set; }

    public string BetragInEuro
    {
        get { return ConvertToEuro(BetragInCent); }
    }

    public string Buchungstext { get; set; }

    /// <summary>
    /// Divides the cents by 100 as a double and formats with two decimals in the invariant culture,
    /// so the separator is always a dot: 1234 gives "€ 12.34" and -50 gives "€ -0.50".
    /// </summary>
    public static string ConvertToEuro(int betragInCent)
    {
        return "€ " + (Convert.ToDouble(betragInCent) / 100).ToString("0.00", CultureInfo.InvariantCulture);
    }
}

public sealed class KassiererKontoVerkauf
{
    public Guid VerkaufNachweisId { get; set; }

    public DateTime Verkaufszeit { get; set; }

    public int BezahlterBetrag { get; set; }

    public int RetourgeldBetrag { get; set; }

    public int Anzahl { get; set; }

    public int Preis { get; set; }

    public string GutscheinNummer { get; set; }

    /// <summary>
    /// Formats the unit Preis, not the amount actually taken in; that amount is
    /// EingenommenerBetrag.
    /// </summary>
    public string PreisInEuro
    {
        get { return ConvertToEuro(Preis); }
    }

    /// <summary>
    /// Paid amount minus change, in cents: 2000 paid with 350 change gives 1650.
    /// </summary>
    public int EingenommenerBetrag 
    {
        get { return BezahlterBetrag - RetourgeldBetrag; } 
    }

    public string Produktbezeichnung { get; set; }

    public string ProduktBeschreibung
    {
        get
        {
            // Sale time as yyyy.MM.dd HH:mm:ss in the invariant culture, then a comma and the
            // amount taken in, so 1650 cents ends in ", € 16.50". Produktbezeichnung and Preis are
            // not used.
            return Verkaufszeit.ToString("yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture) + ", " +
                   ConvertToEuro(EingenommenerBetrag);
        }
    }

    public static string ConvertToEuro(int betragInCent)
    {
        return "€ " + (Convert.ToDouble(betragInCent) / 100).ToString("0.00", CultureInfo.InvariantCulture);
    }
}

public sealed class OffeneEintraegeVerbuchenRequest
{
    public int BuchungsBetragInCent { get; set; }

    public int KassiererAccountId { get; set; }

    public string Buchungstext { get; set; }
}
