/*
 * Subscription-customer part of a payment with value equality over all eleven properties. Strings
 * compare ordinally, and nullable ids treat null and 0 as different, so a GeschaeftsPartnerId of
 * null never equals 0.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public sealed class VertriebsBezahlungAboKunde : IEquatable<VertriebsBezahlungAboKunde>
{
    public string AboKundeId { get; set; }
    public string BezahlungId { get; set; }
    public int VertragId { get; set; }
    public int BuchungsKreisId { get; set; }
    public int? GeschaeftsPartnerId { get; set; }
    public string FirmenName { get; set; }
    public int? NmAppInstanzNummer { get; set; }
    public int? NmAppKvpId { get; set; }
    public string KfzKennzeichen { get; set; }
    public int TransNum { get; set; }
    public ZahlWegTyp ZahlWegTyp { get; set; }

    public override bool Equals(object obj) => Equals(obj as VertriebsBezahlungAboKunde);
    public bool Equals(VertriebsBezahlungAboKunde other)
        => other != null &&
               AboKundeId == other.AboKundeId &&
               BezahlungId == other.BezahlungId &&
               VertragId == other.VertragId &&
               BuchungsKreisId == other.BuchungsKreisId &&
               GeschaeftsPartnerId == other.GeschaeftsPartnerId &&
               FirmenName == other.FirmenName &&
               NmAppInstanzNummer == other.NmAppInstanzNummer &&
               NmAppKvpId == other.NmAppKvpId &&
               KfzKennzeichen == other.KfzKennzeichen &&
               TransNum == other.TransNum &&
               ZahlWegTyp == other.ZahlWegTyp;
    /// <summary>
    /// HashCode.Combine takes at most eight values, so the eleven fields are added one by one. The
    /// fields and their order match Equals, which keeps equal instances on equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();
        hash.Add(AboKundeId);
        hash.Add(BezahlungId);
        hash.Add(VertragId);
        hash.Add(BuchungsKreisId);
        hash.Add(GeschaeftsPartnerId);
        hash.Add(FirmenName);
        hash.Add(NmAppInstanzNummer);
        hash.Add(NmAppKvpId);
        hash.Add(KfzKennzeichen);
        hash.Add(TransNum);
        hash.Add(ZahlWegTyp);
        return hash.ToHashCode();
    }

    /// <summary>
    /// The default comparer returns true for two nulls and false for a single null before calling
    /// Equals. This is also why the other != null check inside Equals, which calls this operator,
    /// ends without recursing.
    /// </summary>
    public static bool operator ==(VertriebsBezahlungAboKunde left, VertriebsBezahlungAboKunde right)
        => EqualityComparer<VertriebsBezahlungAboKunde>.Default.Equals(left, right);
    public static bool operator !=(VertriebsBezahlungAboKunde left, VertriebsBezahlungAboKunde right)
        => !(left == right);
}
