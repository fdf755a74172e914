/*
 * Holds one issued surcharge from an inspection: ids for the surcharge, duty, inspection and
 * payment slip, the amounts in cents, payment method, optional cancellation, car number,
 * inspection kind and incident location. Stored members serialize by name through MessagePack. The
 * totals, the cancelled flag, the padded slip number and the formatted amounts are computed on
 * each read and excluded from MessagePack and XML. DeepClone, Equals and GetHashCode cover the
 * same fifteen stored members.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.Modules.WL.Mehrgebuehr;
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Kontrolle;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.WL.Kontrolle.Mehrgebuehr;

[MessagePackObject(true)]
public class AusgegebeneMehrgebuehr : IEquatable<AusgegebeneMehrgebuehr>, ICloner<AusgegebeneMehrgebuehr>
{
    public required Guid MehrgebuehrId { get; set; }
    public required DienstKey DienstKey { get; set; }
    public required Guid KontrolleId { get; set; }
    public required int ErlagscheinId { get; set; }
        
    /// <summary>
    /// Slip id left-padded with zeros to seven digits, so 123 becomes 0000123; longer ids are not
    /// shortened.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public string ErlagscheinNummer => ErlagscheinId.ToString().PadLeft(7, '0');
    public int MehrgebuehrBetragInCent { get; set; }
    public int BezahlterBetragInCent { get; set; } 
    public int? FahrpreisInCent { get; set; }
    public required DateTime AusgabeZeitpunkt { get; set; }
    public WLZahlWeg ZahlWeg { get; set; }
    public DateTime? StornoZeitpunkt { get; set; }
    /// <summary>
    /// Annotated with an allowed length of 1 to 500 characters.
    /// </summary>
    [LocalizedStringLength(500, MinimumLength = 1)]
    public string? StornoKommentar { get; set; }
    public int? Wagennummer { get; set; }
    public required KontrollArt KontrollArt { get; set; }
    public required WlHaltestellenStandort VorfallStandort { get; set; }
    public string? Kommentar { get; set; }
    /// <summary>
    /// The fare is optional and counts as zero when absent: a surcharge of 10500 with fare 240
    /// totals 10740 cents, and without a fare it totals 10500.
    /// </summary>
    [IgnoreMember]
    [XmlIgnore]
    public int GesamtBetragInCent => MehrgebuehrBetragInCent + (FahrpreisInCent ?? 0);

    /// <summary>
    /// Outstanding amount: with a total of 10740 and 5000 paid it is 5740, and it turns negative
    /// when more than the total was paid.
    /// </summary>
    [IgnoreMember]
    [XmlIgnore]
    public int RestBetragInCent => GesamtBetragInCent - BezahlterBetragInCent;

    [IgnoreMember]
    [XmlIgnore]
    public bool Storniert => StornoZeitpunkt != null;
    [XmlIgnore]
    [IgnoreMember]
    public string FormatedGesamtBetrag => StringHelper.FormatCentAsEuro(GesamtBetragInCent);

    [XmlIgnore]
    [IgnoreMember]
    public string FormatedBezahlterBetrag => StringHelper.FormatCentAsEuro(BezahlterBetragInCent);

    /// <summary>
    /// DienstKey and VorfallStandort are cloned so that changes to the copy's nested objects leave
    /// the source untouched; the other members are copied as they are.
    /// </summary>
    public AusgegebeneMehrgebuehr DeepClone()
    {
        return new AusgegebeneMehrgebuehr
        {
            MehrgebuehrId = MehrgebuehrId,
            DienstKey = DienstKey.DeepClone(),
            KontrolleId = KontrolleId,
            ErlagscheinId = ErlagscheinId,
            MehrgebuehrBetragInCent = MehrgebuehrBetragInCent,
            BezahlterBetragInCent = BezahlterBetragInCent,
            FahrpreisInCent = FahrpreisInCent,
            AusgabeZeitpunkt = AusgabeZeitpunkt,
            ZahlWeg = ZahlWeg,
            StornoZeitpunkt = StornoZeitpunkt,
            StornoKommentar = StornoKommentar,
            Wagennummer = Wagennummer,
            KontrollArt = KontrollArt,
            VorfallStandort = VorfallStandort.DeepClone(),
            Kommentar = Kommentar
        };
    }

    /// <summary>
    /// Unlike the replacement ticket, both comment texts here compare case-sensitively, which
    /// matches their plain hashing in GetHashCode.
    /// </summary>
    public bool Equals(AusgegebeneMehrgebuehr? other)
    {
        return other != null &&
            MehrgebuehrId == other.MehrgebuehrId &&
            DienstKey == other.DienstKey && 
            KontrolleId == other.KontrolleId &&
            ErlagscheinId == other.ErlagscheinId &&
            MehrgebuehrBetragInCent == other.MehrgebuehrBetragInCent &&
            BezahlterBetragInCent == other.BezahlterBetragInCent && 
            FahrpreisInCent == other.FahrpreisInCent &&
            AusgabeZeitpunkt == other.AusgabeZeitpunkt &&
            ZahlWeg == other.ZahlWeg &&
            StornoZeitpunkt == other.StornoZeitpunkt &&
            StornoKommentar == other.StornoKommentar &&
            Wagennummer == other.Wagennummer &&
            KontrollArt == other.KontrollArt &&
            VorfallStandort.Equals(other.VorfallStandort) &&
            Kommentar == other.Kommentar;
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as AusgegebeneMehrgebuehr); 
    }

    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(MehrgebuehrId);
        hashCode.Add(DienstKey);
        hashCode.Add(KontrolleId);
        hashCode.Add(ErlagscheinId);
        hashCode.Add(MehrgebuehrBetragInCent);
        hashCode.Add(BezahlterBetragInCent);
        hashCode.Add(FahrpreisInCent);
        hashCode.Add(AusgabeZeitpunkt);
        hashCode.Add(ZahlWeg);
        hashCode.Add(StornoZeitpunkt);
        hashCode.Add(StornoKommentar);
        hashCode.Add(Wagennummer);
        hashCode.Add(KontrollArt);
        hashCode.Add(VorfallStandort);
        hashCode.Add(Kommentar);
        return hashCode.ToHashCode();
    }
}
