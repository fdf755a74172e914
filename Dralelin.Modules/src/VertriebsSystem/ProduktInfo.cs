using System;
using System.Xml.Serialization;
using Dralelin.DataTransferObjects;
using Dralelin.Modules.Tarif;
using Briraria;
using Briraria.Collections;
using MessagePack;
using Version = Dralelin.Modules.Tarif.Version;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Informationen über ein Produkt.
/// </summary>
[MessagePackObject(true)]
public class ProduktInfo : ICloner<ProduktInfo>, IEquatable<ProduktInfo>
{
    #region Produkt
    /// <summary>
    /// Backing field for PreisTeil1InCent; the property only reads and writes it, with no checks,
    /// so any int including negative values is stored as given.
    /// </summary>
    private int _preisTeil1InCent;

    /// <summary>
    /// Produktnummer
    /// </summary>
    public required int ProduktId { get; set; }

    /// <summary>
    /// Produktcode
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// Produktbeschreibung
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// Produktbeschreibung
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public string? Bezeichnung => Description;

    /// <summary>
    /// KA-Produktnummer
    /// </summary>
    public int KaProduktNummer { get; set; }

    /// <summary>
    /// MwSt Satz 1
    /// </summary>
    public Mehrwertsteuer? MehrwertsteuerTeil1 { get; set; }

    /// <summary>
    /// MwSt Satz 2
    /// </summary>
    public Mehrwertsteuer? MehrwertsteuerTeil2 { get; set; }

    /// <summary>
    /// Preis Teil 1 in Cent.
    /// </summary>
    public int PreisTeil1InCent
    {
        // Returns the stored cent amount unchanged; a price of 12,50 is held as 1250.
        get => _preisTeil1InCent;
        // No range or sign check is made here, and nothing ties this value to PreisTeil2InCent.
        set => _preisTeil1InCent = value;
    }

    /// <summary>
    /// Preis Teil 2 in Cent.
    /// </summary>
    public int? PreisTeil2InCent { get; set; }

    /// <summary>
    /// Es handelt sich um das Hauptprodukt.
    /// </summary>
    public bool HauptProdukt { get; set; }

    /// <summary>
    /// Id des Verkehrsund Tarifverbundes. Nur bei Hauptprodukt gesetzt.
    /// </summary>
    public ushort? PvOrgId { get; set; }

    /// <summary>
    /// Gebundener Tarif. Nur bei Hauptprodukt gesetzt.
    /// <para>
    /// Int und nicht ushort, da Null als Produktverbindung zum Ausweistyp (z.B. Flexticket) mit genutzt wird.
    /// </para>
    /// </summary>
    public int? TarifProduktNummer { get; set; }

    /// <summary>
    /// Hauptprodukt für eine Verkaufseinheit
    /// </summary>
    public int KaVerkaufsProduktNummer { get; set; }

    /// <summary>
    /// Gibt an, ob dieses Produkt ein Fremdprodukt ist.
    /// </summary>
    public bool IsFremdProdukt { get; set; }

    /// <summary>
    /// Tarifart
    /// </summary>
    public TarifTyp TarifTyp { get; set; }

    /// <summary>
    /// Tarifart.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public int TarifArtId => Version?.TarifartId ?? (int)TarifTyp;

    /// <summary>
    /// Id der gebrauchten Tarifversion.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public int TarifVersionId => Version!.VersionId;

    /// <summary>
    /// Tarifversion.
    /// </summary>
    public Version? Version { get; set; }
    #endregion

    /// <summary>
    /// Erzeugt aus dem <see cref="Produkt"/> ein <see cref="ProduktInfo"/>.
    /// </summary>
    /// <param name = "produkt">Das Produkt</param>
    /// <returns>Ein ProduktInfo</returns>
    public static ProduktInfo FromProdukt(Produkt produkt) =>
        new ProduktInfo
        {
            ProduktId = produkt.ProduktId,
            Code = produkt.Code,
            Description = produkt.Description,
            KaProduktNummer = produkt.KaProduktNummer,
            MehrwertsteuerTeil1 = produkt.MehrwertsteuerTeil1,
            MehrwertsteuerTeil2 = produkt.MehrwertsteuerTeil2,
            PreisTeil1InCent = produkt.PreisTeil1InCent,
            PreisTeil2InCent = produkt.PreisTeil2InCent,
            HauptProdukt = produkt.HauptProdukt,
            PvOrgId = produkt.PvOrgId,
            TarifProduktNummer = produkt.TarifProduktNummer,
            KaVerkaufsProduktNummer = produkt.KaVerkaufsProduktNummer,
            IsFremdProdukt = produkt.IsFremdProdukt,
            TarifTyp = produkt.TarifTyp,
            Version = produkt.Version
        };

    /// <summary>
    /// Erstellt einen DeepClone
    /// </summary>
    /// <returns> die neue Instanz des ProduktInfo</returns>
    public ProduktInfo DeepClone() => new()
                                      {
                                          ProduktId = ProduktId,
                                          Code = Code,
                                          Description = Description,
                                          KaProduktNummer = KaProduktNummer,
                                          MehrwertsteuerTeil1 = MehrwertsteuerTeil1?.DeepClone(),
                                          MehrwertsteuerTeil2 = MehrwertsteuerTeil2?.DeepClone(),
                                          PreisTeil1InCent = PreisTeil1InCent,
                                          PreisTeil2InCent = PreisTeil2InCent,
                                          HauptProdukt = HauptProdukt,
                                          PvOrgId = PvOrgId,
                                          TarifProduktNummer = TarifProduktNummer,
                                          KaVerkaufsProduktNummer = KaVerkaufsProduktNummer,
                                          Version = Version?.DeepClone(),
                                          IsFremdProdukt = IsFremdProdukt,
                                          TarifTyp = TarifTyp
                                      };

    /// <inheritdoc />
    public bool Equals(ProduktInfo? other)
    {
        // Code and Description are compared ignoring case, so "ABC" and "abc" count as equal.
        // Version is compared only by VersionId, and two null versions are equal. KaProduktNummer,
        // PvOrgId and KaVerkaufsProduktNummer are not compared.
        return other is not null && ProduktId == other.ProduktId
                                 && string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase)
                                 && string.Equals(Description, other.Description, StringComparison.OrdinalIgnoreCase)
                                 && Equals(MehrwertsteuerTeil1, other.MehrwertsteuerTeil1)
                                 && Equals(MehrwertsteuerTeil2, other.MehrwertsteuerTeil2)
                                 && PreisTeil1InCent == other.PreisTeil1InCent
                                 && PreisTeil2InCent == other.PreisTeil2InCent
                                 && HauptProdukt == other.HauptProdukt
                                 && TarifProduktNummer == other.TarifProduktNummer
                                 && IsFremdProdukt == other.IsFremdProdukt
                                 && TarifTyp == other.TarifTyp
                                 && Version?.VersionId == other.Version?.VersionId;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
        => obj is ProduktInfo pi && Equals(pi);

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash must agree with Equals: equal objects must give equal hashes, so any field
        // hashed here has to be compared there too.
        var hashCode = new HashCode();
        hashCode.Add(ProduktId);
        // Uses the same case-insensitive comparer as Equals, so "ABC" and "abc" give the same
        // hash.
        hashCode.Add(Code, StringComparer.OrdinalIgnoreCase);
        hashCode.Add(Description, StringComparer.OrdinalIgnoreCase);
        hashCode.Add(MehrwertsteuerTeil1);
        hashCode.Add(MehrwertsteuerTeil2);
        hashCode.Add(PreisTeil1InCent);
        hashCode.Add(PreisTeil2InCent);
        hashCode.Add(HauptProdukt);
        hashCode.Add(TarifProduktNummer);
        hashCode.Add(IsFremdProdukt);
        // Hashes only the VersionId, to match Equals, which compares versions by id alone; a null
        // Version adds a null entry.
        hashCode.Add(Version?.VersionId);
        return hashCode.ToHashCode();
    }

    #region KaTarifProdukt

    /// <summary>
    /// Wandelt ein Produkt in ein ProduktInfo um.
    /// </summary>
    /// <param name="produkt">Das Produkt</param>
    /// <returns>Ein ProduktInfo</returns>
    public static implicit operator ProduktInfo(Produkt produkt) => FromProdukt(produkt);
    #endregion
}
