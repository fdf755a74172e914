/*
 * Product line of a sale with tariff, price, VAT, bundle and validity data plus an optional
 * discount. Equals compares all twenty-four properties, the discount through its own Equals.
 * GetHashCode adds the same fields in the same order, so adding or removing a property must be
 * done in both.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsVerkaufProdukt : IEquatable<VertriebsVerkaufProdukt>
{
    public string TarifId { get; set; }
    public string VerkaufId { get; set; }
    public string TarifVersionId { get; set; }
    public int TarifArtId { get; set; }
    public int? PreisId { get; set; }
    public int ProduktId { get; set; }
    public string ProduktBelegnummer { get; set; }
    public string SubProduktBelegnummer { get; set; }
    public bool ProduktStorno { get; set; }
    public int Anzahl { get; set; }
    public int AnzahlMitnahme { get; set; }
    public int PreisInCent { get; set; }
    public decimal? MwstInProzent { get; set; }
    /// <summary>
    /// The second price part and its VAT rate are nullable, and equality treats null as different
    /// from 0. A product with PreisInCentTeil2 null is therefore not equal to one with 0.
    /// </summary>
    public int? PreisInCentTeil2 { get; set; }
    public decimal? MwstInProzentTeil2 { get; set; }
    public string ProduktBezeichnung { get; set; }
    public bool IsBundleHauptProdukt { get; set; }
    /// <summary>
    /// The nullable annotations only mark intent; Equals compares these strings with ==, which is
    /// ordinal and treats two nulls as equal.
    /// </summary>
    public string? BundleHauptPoduktReferenzId { get; set; }
    public string? PreistStufe { get; set; }
    /// <summary>
    /// DateTime equality compares ticks only and ignores Kind, so a UTC value and a local value
    /// with the same ticks count as equal here.
    /// </summary>
    public DateTime GueltigAb { get; set; }
    public DateTime GueltigBis { get; set; }
    /// <summary>
    /// TransNum is part of equality, so two otherwise identical lines with different TransNum are
    /// not equal.
    /// </summary>
    public int TransNum { get; set; }
    public string? EldatroPersonenartBezeichnung { get; set; }
    public VertriebsVerkaufProduktRabatt Rabatt { get; set; }
    public override bool Equals(object obj)
        => Equals(obj as VertriebsVerkaufProdukt);
    public bool Equals(VertriebsVerkaufProdukt other)
        => other != null &&
               TarifId == other.TarifId &&
               VerkaufId == other.VerkaufId &&
               TarifVersionId == other.TarifVersionId &&
               TarifArtId == other.TarifArtId &&
               PreisId == other.PreisId &&
               ProduktId == other.ProduktId &&
               ProduktBelegnummer == other.ProduktBelegnummer &&
               SubProduktBelegnummer == other.SubProduktBelegnummer &&
               ProduktStorno == other.ProduktStorno &&
               Anzahl == other.Anzahl &&
               AnzahlMitnahme == other.AnzahlMitnahme &&
               PreisInCent == other.PreisInCent &&
               MwstInProzent == other.MwstInProzent &&
               PreisInCentTeil2 == other.PreisInCentTeil2 &&
               MwstInProzentTeil2 == other.MwstInProzentTeil2 &&
               ProduktBezeichnung == other.ProduktBezeichnung &&
               IsBundleHauptProdukt == other.IsBundleHauptProdukt &&
               BundleHauptPoduktReferenzId == other.BundleHauptPoduktReferenzId &&
               PreistStufe == other.PreistStufe &&
               GueltigAb == other.GueltigAb &&
               GueltigBis == other.GueltigBis &&
               TransNum == other.TransNum &&
               EldatroPersonenartBezeichnung == other.EldatroPersonenartBezeichnung &&
               EqualityComparer<VertriebsVerkaufProduktRabatt>.Default.Equals(Rabatt, other.Rabatt);
    /// <summary>
    /// HashCode.Combine accepts at most eight values, so the fields are added one at a time. The
    /// hash is seeded per process and must not be persisted.
    /// </summary>
    public override int GetHashCode()
    {
        var hash = new HashCode();
        hash.Add(TarifId);
        hash.Add(VerkaufId);
        hash.Add(TarifVersionId);
        hash.Add(TarifArtId);
        hash.Add(PreisId);
        hash.Add(ProduktId);
        hash.Add(ProduktBelegnummer);
        hash.Add(SubProduktBelegnummer);
        hash.Add(ProduktStorno);
        hash.Add(Anzahl);
        hash.Add(AnzahlMitnahme);
        hash.Add(PreisInCent);
        hash.Add(MwstInProzent);
        hash.Add(PreisInCentTeil2);
        hash.Add(MwstInProzentTeil2);
        hash.Add(ProduktBezeichnung);
        hash.Add(IsBundleHauptProdukt);
        hash.Add(BundleHauptPoduktReferenzId);
        hash.Add(PreistStufe);
        hash.Add(GueltigAb);
        hash.Add(GueltigBis);
        hash.Add(TransNum);
        hash.Add(EldatroPersonenartBezeichnung);
        hash.Add(Rabatt);
        return hash.ToHashCode();
    }

    /// <summary>
    /// Two nulls compare equal and a single null compares unequal before Equals runs. Equals' own
    /// other != null check relies on this to avoid recursion.
    /// </summary>
    public static bool operator ==(VertriebsVerkaufProdukt left, VertriebsVerkaufProdukt right)
        => EqualityComparer<VertriebsVerkaufProdukt>.Default.Equals(left, right);
    public static bool operator !=(VertriebsVerkaufProdukt left, VertriebsVerkaufProdukt right)
        => !(left == right);
}
