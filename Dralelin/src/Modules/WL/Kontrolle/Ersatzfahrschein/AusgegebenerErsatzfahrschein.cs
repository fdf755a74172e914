/*
 * Holds one issued replacement ticket with its serial number, running id, duty, account, incident
 * location, price and passenger details, plus an optional cancellation time and comment. Stored
 * members serialize by name through MessagePack, while the derived Storniert, FormatedPreis and
 * ErsatzfahrscheinNummer are excluded from MessagePack and XML. DeepClone copies every stored
 * member, cloning DienstKey and VorfallStandort rather than sharing them, and Equals and
 * GetHashCode both treat the two comment texts case-insensitively.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.WL.Haltestellen;
using Dralelin.WL.Stammdaten;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.WL.Kontrolle.Ersatzfahrschein;


[MessagePackObject(true)]
public sealed class AusgegebenerErsatzfahrschein : IEquatable<AusgegebenerErsatzfahrschein>, ICloner<AusgegebenerErsatzfahrschein>
{
    public required string SerienNummer { get; set; }
    public required int ErsatzfahrscheinId { get; set; }
    public required Guid DurchgefuehrteTaetigkeitId { get; set; }
    public required DienstKey DienstKey { get; set; }
    public required int AccountId { get; set; }
    public required WlHaltestellenStandort VorfallStandort { get; set; }
    public required int PreisInCent { get; set; }
    public required bool IstHalbpreis { get; set; }
    public required int PersonenAlter { get; set; }
    public required WlGeschlecht Geschlecht { get; set; }
    public required int VorfallGrund { get; set; }
    public string? Kommentar { get; set; }
    public DateTime? StornoZeitpunkt { get; set; }
    public string? StornoKommentar { get; set; }
    public required DateTime AusgabeZeitpunkt { get; set; }
    /// <summary>
    /// A ticket counts as cancelled exactly when StornoZeitpunkt holds a value; StornoKommentar
    /// plays no part in this.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public bool Storniert => StornoZeitpunkt != null;
    [XmlIgnore]
    [IgnoreMember]
    public string FormatedPreis => StringHelper.FormatCentAsEuro(PreisInCent);
    /// <summary>
    /// Serial number, a hyphen, then the id left-padded with zeros to six digits: SerienNummer W1
    /// with id 42 gives W1-000042, and ids longer than six digits are not cut, so 1234567 gives
    /// W1-1234567.
    /// </summary>
    [IgnoreMember]
    [XmlIgnore]
    public string ErsatzfahrscheinNummer => SerienNummer + "-" + ErsatzfahrscheinId.ToString().PadLeft(6, '0');

    /// <summary>
    /// Every required member must be set in this initializer, so a new required property has to be
    /// added here too or the clone no longer compiles.
    /// </summary>
    public AusgegebenerErsatzfahrschein DeepClone()
    {
        return new AusgegebenerErsatzfahrschein
        {
            DurchgefuehrteTaetigkeitId = DurchgefuehrteTaetigkeitId,
            DienstKey = DienstKey.DeepClone(),
            AccountId = AccountId,
            VorfallStandort = VorfallStandort.DeepClone(),
            PreisInCent = PreisInCent,
            IstHalbpreis = IstHalbpreis,
            PersonenAlter = PersonenAlter,
            Geschlecht = Geschlecht,
            VorfallGrund = VorfallGrund,
            Kommentar = Kommentar,
            StornoZeitpunkt = StornoZeitpunkt,
            StornoKommentar = StornoKommentar,
            AusgabeZeitpunkt = AusgabeZeitpunkt,
            SerienNummer = SerienNummer,
            ErsatzfahrscheinId = ErsatzfahrscheinId
        };
    }

    /// <summary>
    /// Kommentar and StornoKommentar compare ignoring case, so tickets that differ only in comment
    /// casing are equal; every other member must match exactly.
    /// </summary>
    public bool Equals(AusgegebenerErsatzfahrschein? other)
    {
        return other != null &&
            DurchgefuehrteTaetigkeitId == other.DurchgefuehrteTaetigkeitId && 
            AccountId == other.AccountId &&
            VorfallStandort.Equals(other.VorfallStandort) &&
            PreisInCent == other.PreisInCent &&
            IstHalbpreis == other.IstHalbpreis &&
            PersonenAlter == other.PersonenAlter &&
            Geschlecht == other.Geschlecht &&
            VorfallGrund == other.VorfallGrund &&
            string.Equals(Kommentar, other.Kommentar, StringComparison.OrdinalIgnoreCase) &&
            StornoZeitpunkt == other.StornoZeitpunkt &&
            string.Equals(StornoKommentar, other.StornoKommentar, StringComparison.OrdinalIgnoreCase) &&
            DienstKey == other.DienstKey &&
            AusgabeZeitpunkt == other.AusgabeZeitpunkt &&
            SerienNummer == other.SerienNummer &&
            ErsatzfahrscheinId == other.ErsatzfahrscheinId;
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as AusgegebenerErsatzfahrschein);
    }

    /// <summary>
    /// Comments are hashed with StringComparer.OrdinalIgnoreCase to stay consistent with Equals, so
    /// tickets that Equals treats as equal also hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(DurchgefuehrteTaetigkeitId);
        hashCode.Add(AccountId);
        hashCode.Add(VorfallStandort);
        hashCode.Add(PreisInCent);
        hashCode.Add(IstHalbpreis);
        hashCode.Add(PersonenAlter);
        hashCode.Add(Geschlecht);
        hashCode.Add(VorfallGrund);
        hashCode.Add(Kommentar, StringComparer.OrdinalIgnoreCase);
        hashCode.Add(StornoZeitpunkt);
        hashCode.Add(StornoKommentar, StringComparer.OrdinalIgnoreCase);
        hashCode.Add(DienstKey);
        hashCode.Add(AusgabeZeitpunkt);
        hashCode.Add(SerienNummer);
        hashCode.Add(ErsatzfahrscheinId);
        hashCode.Add(SerienNummer);
        return hashCode.ToHashCode();
    }
}
