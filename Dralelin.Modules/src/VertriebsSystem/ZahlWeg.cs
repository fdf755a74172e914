using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using Dralelin.Modules.Tarif;

using Briraria.Domain.Annotations;

using MessagePack;
using Briraria;
using Dralelin.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Zahlweg
/// </summary>
[MessagePackObject]
[Table("VTS_ZahlWeg")]
public sealed class ZahlWeg : StringCodeLongTextDbEntity, ICloner<ZahlWeg>, IEquatable<ZahlWeg>
{
    /// <summary>
    /// Id
    /// </summary>
    [Key(100)]
    [Column("ZahlWeg_Id")]
    [LocalizedRequired]
    [LocalizedStringLength(5, MinimumLength = 1)]
    public string ZahlWegId { get; set; } = string.Empty;

    /// <summary>
    /// Mandant Id
    /// </summary>
    [Key(101)]
    [Column("Mandant_Id")]
    [LocalizedRequired]
    public int MandantId { get; set; }

    /// <summary>
    /// Buchungskreis Id
    /// </summary>
    [Key(102)]
    [Column("BuchungsKreis_Id")]
    [LocalizedRequired]
    public int BuchungsKreisId { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [Key(103)]
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Typ
    /// </summary>
    [Key(104)]
    [Column("ZahlWegTyp")]
    [LocalizedRequired]
    public ZahlWegTyp Typ { get; set; }

    /// <summary>
    /// Ist provisionsfaehig
    /// </summary>
    [Key(105)]
    [LocalizedRequired]
    public bool IsProvisionsfaehig { get; set; }

    /// <summary>
    /// Provisionen
    /// </summary>
    [Key(106)]
    public List<ZahlWegProvision> Provisionen { get; set; } = new();

    /// <summary>
    /// Ist die Rechnung für den Vertrag aktiv
    /// </summary>
    [Key(107)]
    [Column("RechnungsDokumentErstellen")]
    [LocalizedRequired]
    public bool IsRechnungslegungAktivForVertrag { get; set; }

    /// <summary>
    /// Metadaten erstellen
    /// </summary>
    [Key(108)]
    [LocalizedRequired]
    public bool MetaDatenErstellen { get; set; }

    /// <summary>
    /// Ist die Buchungs Liste der Zahlweg für die Rechnung aktiv
    /// </summary>
    [Key(109)]
    [Column("BuchungenAufRechnungAnzeigenAktiv")]
    [LocalizedRequired]
    public bool IsBuchungsZahlWegActiveForRechnung { get; set; }

    /// <summary>
    /// Ist Guthaben Vortrag erstellen aktiv
    /// </summary>
    [Key(110)]
    [LocalizedRequired]
    public bool GuthabenVortragErstellenAktiv { get; set; }

    /// <summary>
    /// Ist bei Ersatzkarten aktiv
    /// </summary>
    [Key(111)]
    [LocalizedRequired]
    public bool BeiErsatzkartenAktiv { get; set; }

    /// <summary>
    /// Zahlungs Dienstleister Id als Foreign key
    /// </summary>
    [Key(112)]
    [Column("ZahlungsDienstleister_Id")]
    public int? ZahlungsDienstleisterId { get; set; }

    /// <summary>
    /// Beim Ausbuchummgsvorgang wird der Vorgansabhängige Produktpreis anstatt des Produktpreises gebucht.
    /// </summary>
    [Key(113)]
    public bool? AusbuchungsPreisIstProduktPreis { get; set; }

    /// <summary>
    /// Fall:
    /// Kündigungsvorgang wird bei einer Kreditkartenzahlung angezeigt und der Benutzer verlangt, dass keine Ausbuchung bei einem Vertag der auch nur einmalig per Kreditkarte bezahlt wird gebucht wird.
    /// Ansonsten (wenn Ausbuchungsvorgang == null) wird eine Ausbuchung vorgenommen.
    /// </summary>
    [Key(114)]
    [Column("AusbuchungsProdukt")]
    [LocalizedStringLength(20)]
    public string? AusbuchungsProduktSelektor { get; set; }

    /// <summary>
    /// siehe <see cref="AusbuchungsProdukt"/>
    /// </summary>
    [Key(115)]
    [Column("AusbuchungsVorgang_Id")]
    [LocalizedStringLength(40)]
    public string? AusbuchungsVorgangId { get; set; }

    /// <summary>
    /// Ausbuchungsprodukt aus <see cref="AusbuchungsProduktSelektor"/> und <see cref="AusbuchungsVorgangId"/>, sofern beide gesetzt sind; ansonsten <c>null</c>.
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public AusbuchungsProdukt? AusbuchungsProdukt =>
        (AusbuchungsProduktSelektor != null && AusbuchungsVorgangId != null) ? new AusbuchungsProdukt { ProduktSelektor = AusbuchungsProduktSelektor, VorgangId = AusbuchungsVorgangId } : null;

    /// <summary>
    /// Bestimmt ob der Offene RechnungsPosten Ausgeglichen werden soll
    /// </summary>
    [Key(116)]
    public bool? OffeneRechnungsPostenAusgleichen { get; set; }

    /// <summary>
    /// Gibt an, ob es sich bei diesem Zahlweg um eine Barzahlung handelt.
    /// Bei Barzahlungen ist keine Mandatsabfrage notwendig.
    /// </summary>
    [Display(Name = "Ist Barzahlung", Description = "Gibt an, ob es sich bei diesem Zahlweg um eine Barzahlung handelt. Bei Barzahlungen ist keine Mandatsabfrage notwendig.")]
    [XmlIgnore]
    [IgnoreMember]
    [NotMapped]
    public bool IstBarzahlung => Typ == ZahlWegTyp.Barzahlung;

    /// <summary>
    /// Gibt an, ob für diesen Zahlweg ein SEPA-Mandat abgeschlossen werden muss.
    /// </summary>
    [Display(Name = "Mandat benötigt", Description = "Gibt an, ob für diesen Zahlweg ein SEPA-Mandat abgeschlossen werden muss.")]
    [XmlIgnore]
    [IgnoreMember]
    [NotMapped]
    public bool MandatRequired => Typ == ZahlWegTyp.SepaAbbuchung;

    /// <summary>
    /// Gibt an, ob für diesen Zahlweg ein externer Zahlungsdienstleister verwendet wird.
    /// </summary>
    [Display(Name = "Zahlungsdienstleister verwendet", Description = "Gibt an, ob für diesen Zahlweg ein externer Zahlungsdienstleister verwendet wird.")]
    [XmlIgnore]
    [IgnoreMember]
    [NotMapped]
    public bool HatZahlungsDienstleister => ZahlungsDienstleisterId != null && ZahlungsDienstleisterId > 0;

    /// <inheritdoc />
    [IgnoreMember]
    [NotMapped]
    public override string Code { get => ZahlWegId; set => ZahlWegId = value; }

    /// <inheritdoc />
    [IgnoreMember]
    [NotMapped]
    public override string Description { get => Bezeichnung; set => Bezeichnung = value; }

    /// <inheritdoc />
    public ZahlWeg Clone() => new()
    {
        Code = Code,
        MandantId = MandantId,
        BuchungsKreisId = BuchungsKreisId,
        Description = Description,
        Typ = Typ,
        IsProvisionsfaehig = IsProvisionsfaehig,
        IsRechnungslegungAktivForVertrag = IsRechnungslegungAktivForVertrag,
        MetaDatenErstellen = MetaDatenErstellen,
        IsBuchungsZahlWegActiveForRechnung = IsBuchungsZahlWegActiveForRechnung,
        GuthabenVortragErstellenAktiv = GuthabenVortragErstellenAktiv,
        BeiErsatzkartenAktiv = BeiErsatzkartenAktiv,
        ZahlungsDienstleisterId = ZahlungsDienstleisterId,
        Provisionen = Provisionen?.Select(provision => provision.DeepClone()).ToList(),
        AusbuchungsProduktSelektor = AusbuchungsProduktSelektor,
        AusbuchungsVorgangId = AusbuchungsVorgangId,
        AusbuchungsPreisIstProduktPreis= AusbuchungsPreisIstProduktPreis,
        OffeneRechnungsPostenAusgleichen = OffeneRechnungsPostenAusgleichen,
    };

    /// <inheritdoc />
    public ZahlWeg DeepClone() => Clone();

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is ZahlWeg other && Equals(other);

    /// <inheritdoc />
    public bool Equals(ZahlWeg? other)
    {
        // Equals(other, null) resolves to the static object.Equals, so it does not call back into
        // this method or the == operator. Provisionen is compared by containment in both directions:
        // every entry in either list must be in the other. Order and duplicates are not checked.
        return !Equals(other, null)
               && Code == other.Code
               && Description == other.Description
               && BuchungsKreisId == other.BuchungsKreisId
               && MandantId == other.MandantId
               && IsProvisionsfaehig == other.IsProvisionsfaehig
               && IsRechnungslegungAktivForVertrag == other.IsRechnungslegungAktivForVertrag
               && MetaDatenErstellen == other.MetaDatenErstellen
               && IsBuchungsZahlWegActiveForRechnung == other.IsBuchungsZahlWegActiveForRechnung
               && GuthabenVortragErstellenAktiv == other.GuthabenVortragErstellenAktiv
               && BeiErsatzkartenAktiv == other.BeiErsatzkartenAktiv
               && ZahlungsDienstleisterId == other.ZahlungsDienstleisterId
               && (other.Provisionen != null && Provisionen != null ? Provisionen.All(other.Provisionen.Contains) && other.Provisionen.All(Provisionen.Contains) : Provisionen == other.Provisionen)
               && Typ == other.Typ
               && AusbuchungsPreisIstProduktPreis == other.AusbuchungsPreisIstProduktPreis
               && AusbuchungsProduktSelektor == other.AusbuchungsProduktSelektor
               && AusbuchungsVorgangId == other.AusbuchungsVorgangId
               && OffeneRechnungsPostenAusgleichen == other.OffeneRechnungsPostenAusgleichen
               ;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash follows the same field order pattern as Equals, using the seed and multiplier
        // seen here. Any field added to Equals should also be added here, or equal objects may
        // hash differently.
        int hashCode = -1369729369;
        hashCode = (hashCode * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(Code);
        hashCode = (hashCode * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(Description);
        hashCode = (hashCode * -1521134295) + BuchungsKreisId.GetHashCode();
        hashCode = (hashCode * -1521134295) + MandantId.GetHashCode();
        hashCode = (hashCode * -1521134295) + IsProvisionsfaehig.GetHashCode();
        hashCode = (hashCode * -1521134295) + IsBuchungsZahlWegActiveForRechnung.GetHashCode();
        hashCode = (hashCode * -1521134295) + IsRechnungslegungAktivForVertrag.GetHashCode();
        hashCode = (hashCode * -1521134295) + MetaDatenErstellen.GetHashCode();
        hashCode = (hashCode * -1521134295) + GuthabenVortragErstellenAktiv.GetHashCode();
        hashCode = (hashCode * -1521134295) + BeiErsatzkartenAktiv.GetHashCode();
        // AusbuchungsPreisIstProduktPreis, AusbuchungsProduktSelektor, AusbuchungsVorgangId and
        // OffeneRechnungsPostenAusgleichen are compared in Equals but not included in the hash.
        // This is allowed, because equal objects still get equal hashes.
        hashCode = (hashCode * -1521134295) + Typ.GetHashCode();
        hashCode = (hashCode * -1521134295) + ZahlungsDienstleisterId.GetHashCode();
        // The provisions are mixed in independent of order and duplicates, matching Equals.
        hashCode = (hashCode * -1521134295) + (Provisionen?.Distinct().Aggregate(0, (acc, provision) => acc ^ provision.GetHashCode()) ?? 0);
        return hashCode;
    }

    /// <inheritdoc />
    public override string GetId() => ZahlWegId;

    /// <inheritdoc />
    public static bool operator ==(ZahlWeg left, ZahlWeg right) => EqualityComparer<ZahlWeg>.Default.Equals(left, right);

    /// <inheritdoc />
    public static bool operator !=(ZahlWeg left, ZahlWeg right) => !(left == right);

    /// <summary>
    /// ZahlWeg Tabellen Definition
    /// </summary>
    public static class Ids
    {
        /// <summary>
        /// Default ZahlWeg
        /// </summary>
        public const string Uberweisung = "ÜB";
    }
}
