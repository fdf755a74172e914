namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Briraria;
using Briraria.Domain.Annotations;
using Infrastructure.Sprache;
using MessagePack;
using Tarif;

using ProduktStamm;

/// <summary>
/// Enthält die allgemeinen Informationen zu einem <see cref="Produkt"/>.
/// </summary>
[XmlType(TypeName = "Dralelin.Modules.VertriebsSystem.Produkt")]
[MessagePackObject(true)]
public class Produkt : BuchungskreisStringCodeLongTextEntity, IEquatable<Produkt>, ICloner<Produkt>, IStammProdukt
{
    /// <summary>
    /// Ruft die eindeutige technische Identifikation der Komponente ab oder legt sie fest.
    /// </summary>
    [Display(Name = "Produkt Id")]
    public required Int32 ProduktId { get; set; }

    /// <summary>
    /// Ruft das Produktkode ab oder legt es fest.
    /// </summary>
    public required Byte ProduktKode { get; set; }

    /// <summary>
    /// Ruft die KA Produktnummer ab oder legt sie fest.
    /// </summary>
    [Display(Name = "KA Produkt-Nr.")]
    public required Int32 KaProduktNummer { get; set; }

    /// <summary>
    /// Ruft den Produkttyp ab oder legt ihn fest (K, A oder L).
    /// </summary>
    [Display(Name = "Produkttyp")]
    public required ProduktTyp? ProduktTyp { get; set; }

    /// <summary>
    /// Ruft die Produktart ab oder legt sie fest (E, P oder W).
    /// </summary>
    public required ProduktArt? ProduktArt { get; set; }

    /// <summary>
    /// Ruft den Rabattfähigkeits-Kode ab oder legt ihn fest (0 für nicht rabattfähig, 1 für rabattfähig).
    /// </summary>
    /// <value>
    /// Der Rabattfähigkeits-Kode.
    /// </value>
    public required Boolean IsRabattFaehig { get; set; }

    /// <summary>
    /// Ruft den Preis (im ersten Teil der Verkaufseinheit) ab oder legt ihn fest.
    /// </summary>
    [Browsable(false)]
    public required Int32 PreisTeil1InCent { get; set; }

    /// <summary>
    /// Ruft den Preis (im zweiten Teil der Verkaufseinheit) ab oder legt ihn fest.
    /// </summary>
    [Browsable(false)]
    public required Int32? PreisTeil2InCent { get; set; }

    /// <summary>
    /// Ruft den Mehrwertsteueranteil (Teil 1) in Prozent ab oder legt ihn fest.
    /// </summary>
    [Browsable(false)]
    public required Decimal? PreisAnteil1 { get; set; }

    /// <summary>
    /// Ruft den Mehrwertsteueranteil (Teil 2) in Prozent ab oder legt ihn fest.
    /// </summary>
    [Browsable(false)]
    public required Decimal? PreisAnteil2 { get; set; }

    /// <summary>
    /// Ruft die Mehrwertsteuer des ersten Preises ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Display(Name = "Mehrwertsteuer (Teil 1)")]
    public required Mehrwertsteuer? MehrwertsteuerTeil1 { get; set; }

    /// <summary>
    /// Ruft die Mehrwertsteuer des zweiten Preises ab oder legt sie fest.
    /// </summary>
    [Display(Name = "Mehrwertsteuer (2)")]
    public required Mehrwertsteuer? MehrwertsteuerTeil2 { get; set; }

    /// <summary>
    /// Liefert die Tarifbezeichnung der betraffenen Tarifversion
    /// </summary>
    [IgnoreMember]
    public string Bezeichnung => Description;

    /// <summary>
    /// Ruft die Tarifversion ab oder legt sie fest.
    /// </summary>
    public required Dralelin.Modules.Tarif.Version Version { get; set; }

    /// <summary>
    /// Liefert im Produkt die Tarifversions-Id
    /// </summary>
    [Display(Name = "Tarifversion-Id")]
    [IgnoreMember]
    public Int32 TarifVersionId => Version?.VersionId ?? 0;

    /// <summary>
    /// Liefert im Produkt die Tarifversionsnummer
    /// </summary>
    [Display(Name = "Tarifversionsnummer")]
    [IgnoreMember]
    public Int32 TarifVersionNummer => Version?.VersionNr ?? 0;

    /// <summary>
    /// Liefert im Produkt das GueltigAb der Tarifversion
    /// </summary>
    [IgnoreMember]
    public DateTime TarifVersionGueltigAb => Version?.GueltigAb ?? new DateTime();

    /// <summary>
    /// Liefert die Tarifversion-Status
    /// </summary>
    [IgnoreMember]
    public Int32 TarifVersionStatus => Version == null ? 0 : Version.Status;

    /// <summary>
    /// Liefert die Tarifartid
    /// </summary>
    [IgnoreMember]
    public Int32 TarifArtId => Version?.TarifartId ?? 0;

    /// <summary>
    /// Liefert die Tarifart-Bezeichnung
    /// </summary>
    [IgnoreMember]
    public String? TarifArtBezeichnung => Version?.Tarifart?.Bezeichnung;

    /// <summary>
    /// Lifert/Setzt den Tarifversionstyp (Normal-,Subversion oder Muster)
    /// </summary>
    public required Dralelin.Modules.Tarif.TarifTyp TarifTyp { get; set; }

    /// <summary>
    /// Ruft den Haupt Produkt Kode ab oder legt ihn fest.
    /// </summary>
    public required Boolean HauptProdukt { get; set; }

    /// <summary>
    /// Ruft den Neben-Produktkode ab oder legt ihn fest.
    /// </summary>
    [Display(Name = "Ist Nebenprodukt")]
    public required Boolean NebenProdukt { get; set; }

    /// <summary>
    /// Gibt an/setzt das das Produkt ein Produkt eines Fremd Tarifs ist [ab v 2.7]
    /// </summary>
    [MessagePack.Key(315)]
    public Boolean IsFremdProdukt { get; set; }

    /// <summary>
    /// Carries no Key attribute and is not required; in the DeepClone copy it is passed over as a
    /// plain value and the equality check ignores it.
    /// </summary>
    public UInt16? PvOrgId { get; set; }

    /// <summary>
    /// Ruft den Wert ab, der angibt, ob es bundesweit gültig ist oder legt ihn fest.
    /// </summary>
    public required Boolean BundesweiteGueltigkeit { get; set; }

    /// <summary>
    /// Ruft das Kassenabschlussprodukt ab oder legt es fest.
    /// </summary>
    public required Int32 KaVerkaufsProduktNummer { get; set; }

    /// <summary>
    /// Ruft die Maximale Anzahl der EFS Vornamen Zeichen ab, oder legt sie fest.
    /// </summary>
    public required Int32 MaxLaengeEfsVorname { get; set; }

    /// <summary>
    /// Ruft die Maximale Anzahl der EFS Nachnamen Zeichen ab, oder legt sie fest.
    /// </summary>
    public required Int32 MaxLaengeEfsNachname { get; set; }

    /// <summary>
    /// Ruft die Mitnahmeregeln ab, oder legt sie fest.
    /// </summary>
    public required String MitnahmeRegeln { get; set; }

    /// <summary>
    /// Ruft die Tarifprodukt-Nr ab, oder legt sie fest.
    /// </summary>
    public required Int32? TarifProduktNummer { get; set; }

    /// <summary>
    /// Ruf die Produkt ID der Partnerkarte ab, oder legt sie fest.
    /// </summary>
    [MessagePack.Key(320)]
    public required Int32? PartnerkarteReferenzProduktId { get; set; }

    /// <summary>
    /// Ruft den Vertriebsbereich ab oder legt ihn fest.
    /// </summary>
    /// <value>
    /// Enthält den Vertriebsbereich zu diesem Produkt.
    /// </value>
    public required VertriebsBereich VertriebsBereich { get; set; }

    /// <summary>
    /// Ruft den Freimonat ab.
    /// </summary>
    /// <value>
    /// Der Freimonat.
    /// </value>
    public required Int32? Freimonat { get; set; }

    /// <summary>
    /// Ruft die Gültigkeitsdauer in Minuten ab oder legt sie fest
    /// </summary>
    public required Int32? GueltigkeitsDauerMinuten { get; set; }

    /// <summary>
    /// Das Kontierungssymbol für den ersten Teil.
    /// </summary>
    /// <value>Kann eine bis zu 4-stellige Ziffer enthalten.</value>
    public required String KontierungsSymbolTeil1 { get; set; }

    /// <summary>
    /// Das Kontierungssymbol im zweiten Teil.
    /// </summary>
    /// <value>Kann eine bis zu 4-stellige Ziffer enthalten.</value>
    public required String KontierungsSymbolTeil2 { get; set; }

    /// <summary>
    /// Text für den Angebotsdruck
    /// </summary>
    public required Text TextVertrieb { get; set; }

    /// <summary>
    /// Vertriebsspezifische Langtexte Bezeichnung
    /// </summary>
    public required Text BezeichnungVertrieb { get; set; }

    /// <summary>
    /// Erstellt einen neue Instanz dieser Entität.
    /// </summary>
    public Produkt() { }

    /// <summary>
    /// Liefert die ANZEIGE FÄHIGE Bezeichnung des Produkts
    /// </summary>
    [IgnoreMember]
    public String? DisplayText => $"{Code} - {Bezeichnung} Version:{TarifVersionNummer} Id:{ProduktId}";

    /// <summary>
    /// Copies the scalar fields and clones the nested ProduktTyp, ProduktArt, both Mehrwertsteuer
    /// objects and both Text objects, so edits to those on the copy leave this instance unchanged.
    /// Version and VertriebsBereich are assigned by reference and stay shared with the source.
    /// Equality only looks at ProduktId and TarifVersionNummer, so a copy equals its source even
    /// after other fields change.
    /// </summary>
    public Produkt DeepClone() =>
        new()
        {
            Code = Code,
            ProduktKode = ProduktKode,
            KaProduktNummer = KaProduktNummer,
            Description = Description,
            Version = Version,
            TarifTyp = TarifTyp,
            BuchungsKreisId = BuchungsKreisId,
            ProduktId = ProduktId,
            IsRabattFaehig = IsRabattFaehig,
            PreisTeil1InCent = PreisTeil1InCent,
            PreisTeil2InCent = PreisTeil2InCent,
            PreisAnteil1 = PreisAnteil1,
            PreisAnteil2 = PreisAnteil2,
            HauptProdukt = HauptProdukt,
            NebenProdukt = NebenProdukt,
            ProduktTyp = ProduktTyp?.DeepClone(),
            ProduktArt = ProduktArt?.DeepClone(),
            MehrwertsteuerTeil1 = MehrwertsteuerTeil1?.DeepClone(),
            MehrwertsteuerTeil2 = MehrwertsteuerTeil2?.DeepClone(),
            IsFremdProdukt = IsFremdProdukt,
            PvOrgId = PvOrgId,
            BundesweiteGueltigkeit = BundesweiteGueltigkeit,
            KaVerkaufsProduktNummer = KaVerkaufsProduktNummer,
            MaxLaengeEfsVorname = MaxLaengeEfsVorname,
            MaxLaengeEfsNachname = MaxLaengeEfsNachname,
            MitnahmeRegeln = MitnahmeRegeln,
            TarifProduktNummer = TarifProduktNummer,
            PartnerkarteReferenzProduktId = PartnerkarteReferenzProduktId,
            VertriebsBereich = VertriebsBereich,
            Freimonat = Freimonat,
            GueltigkeitsDauerMinuten = GueltigkeitsDauerMinuten,
            KontierungsSymbolTeil1 = KontierungsSymbolTeil1,
            KontierungsSymbolTeil2 = KontierungsSymbolTeil2,
            TextVertrieb = TextVertrieb.Clone(),
            BezeichnungVertrieb = BezeichnungVertrieb.Clone(),
        };

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) =>
        Equals(obj as Produkt);

    /// <summary>
    /// Stellt fest, ob dieses Produkt mit einem anderen gleich ist.
    /// </summary>
    /// <param name="produkt">Das mit diesem Produkt zu vergleichende Produkt.</param>
    /// <returns>
    /// <c>true</c>, Wenn das angegebene Produkt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(Produkt? produkt) =>
        produkt != null 
        && ProduktId.Equals(produkt.ProduktId)
        && TarifVersionNummer.Equals(produkt.TarifVersionNummer);

    /// <summary>
    /// Erstellt den Hashcode für die Produktdetails.
    /// </summary>
    /// <returns><see cref="Int32"/>-Wert für die Produktdetails.</returns>
    public override Int32 GetHashCode() =>
        HashCode.Combine(ProduktId, TarifVersionNummer);

    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns>
    /// <c>true</c> wenn die Produkte gleich sind.
    /// </returns>
    public static Boolean operator ==(Produkt? left, Produkt? right) =>
        EqualityComparer<Produkt>.Default.Equals(left, right);

    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte nicht gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns><c>true</c> wenn die Produkte nicht gleich sind.
    /// </returns>
    public static Boolean operator !=(Produkt? left, Produkt? right) => !(left == right);
}
