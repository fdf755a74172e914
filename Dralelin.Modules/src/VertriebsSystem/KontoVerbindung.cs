using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Repräsentiert eine Kontoverbindung eines Kunden in Dralelin.
  /// </summary>
  [MessagePackObject]
  public sealed class KontoVerbindung : DbEntity, IBank, IEquatable<KontoVerbindung>
  {
    /// <summary>
    /// Erstellt eine neue Instanz.
    /// </summary>
    /// <returns>Neue Kontoverbindung</returns>
    public static KontoVerbindung CreateNew()
    {
      // CreateNew also sets UnterschriftDatum to today, which the plain constructor leaves at
      // default(DateTime); SetForInsert marks the instance for insertion.
      KontoVerbindung kontoVerbindung = new KontoVerbindung { UnterschriftDatum = DateTime.Today };
      kontoVerbindung.SetForInsert();

      return kontoVerbindung;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KontoVerbindung"/> class.
    /// </summary>
    public KontoVerbindung()
    {
      // Deserialization and object initializers run after this, so a stored or given GueltigAb
      // overwrites today's date.
      GueltigAb = DateTime.Today;
    }

    /// <summary>
    /// Kundenschlüssel
    /// </summary>
    [Display(Name = "Kundenschlüssel")]
    [Key(100)]
    public KundeKey KundeKey { get; set; }

    /// <summary>
    /// Gültigkeitszeitraum (Von)
    /// </summary>
    [Display(Name = "Gültig von")]
    [Key(101)]
    public DateTime GueltigAb { get; set; }

    /// <summary>
    /// Objektschlüssel
    /// </summary>
    [IgnoreMember]
    public SerializeableTableRowId ObjectKey
    {
      // The row is identified by customer number, Mandant, Buchungskreis, GueltigAb and
      // Gruppierung; changing any of these points the key at a different row. The IBAN is only the
      // display name.
      get => new SerializeableTableRowId("VTS_GeschaeftsPartner_KontoVerbindung",
        new DataParameter("GeschPartner_Id", KundeKey.KundenNummer),
        new DataParameter("Mandant_Id", KundeKey.MandantId),
        new DataParameter("BuchungsKreis_Id", KundeKey.BuchungsKreisId),
        new DataParameter("GueltigAb", GueltigAb),
        new DataParameter("Gruppierung", Gruppierung)).SetItemName(this.InternationalBankAccountNumber);
    }

    /// <summary>
    /// Gültigkeitszeitraum (Bis)
    /// </summary>
    [Display(Name = "Gültig bis")]
    [Key(102)]
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// SEPA-Mandats-ID vom Kunden
    /// </summary>
    [LocalizedStringLength(50)]
    [Display(Name = "SEPA-Mandat")]
    [Key(103)]
    public string MandatsId { get; set; }

    /// <summary>
    /// IBAN (ISO 13616)
    /// </summary>
    [LocalizedStringLength(30)]
    [LocalizedRequired]
    [Display(Name = "IBAN")]
    [Key(104)]
    public string InternationalBankAccountNumber { get; set; }

    /// <summary>
    /// BIC (ISO 9363)
    /// </summary>
    [LocalizedStringLength(11)]
    [Display(Name = "BIC")]
    [Key(105)]
    public string BusinessIdentifierCode { get; set; }

    /// <summary>
    /// Unterschrift Ort
    /// </summary>
    [LocalizedStringLength(50)]
    [Display(Name = "Unterschrift Ort")]
    [Key(106)]
    public string UnterschriftOrt { get; set; }

    /// <summary>
    /// Unterschrift Datum
    /// </summary>
    [Display(Name = "Unterschrift Datum")]
    [Key(107)]
    public DateTime UnterschriftDatum { get; set; }

    /// <summary>
    /// Letzte Abbuchung
    /// </summary>
    [Display(Name = "Letzte Abbuchung")]
    [Key(108)]
    public DateTime? LetzteAbbuchung { get; set; }

    /// <summary>
    /// Bankname
    /// </summary>
    [Display(Name = "Bankname")]
    [Key(109)]
    public string BankName { get; set; }

    /// <summary>
    /// Sperrdatum
    /// </summary>
    [Display(Name = "Sperrdatum")]
    [Key(110)]
    public DateTime? SperrDatum { get; set; }

    /// <summary>
    /// SperrGrund
    /// </summary>
    [Key(111)]
    public KontoVerbindungSperrGrund SperrGrund { get; set; }

    /// <summary>
    /// Land-Id nach ISO 3166 alpha-3.
    /// </summary>
    [Display(Name = "Land")]
    [Key(112)] 
    public string LandId { get; set; }

    /// <summary>
    /// Gruppierung
    /// </summary>
    [Key(113)]
    public char Gruppierung { get; set; }

    /// <summary>
    /// Fortlaufender Index
    /// </summary>
    [Key(114)]
    public int FolgeIndex { get; set; }

    /// <summary>
    /// IstExtern
    /// </summary>
    [Display(Name = "Externes Zahlungsmittel")]
    [Key(115)]
    public bool IstExtern { get; set; }

    /// <summary>
    /// Name Zahlungsmittel.
    /// Identifier für die Konto Verbindung im Zahlungsmittel.
    /// </summary>
    [Display(Name = "Externe Zahlungsmittel-ID")]
    [Key(116)]
    public string PaymentMethodId { get; set; }

    /// <summary>Code für die IBAN-Verifizierung</summary>
    [Key(117)]
    public string IbanVerifizierungCode { get; set; }

    /// <summary>Zeitpunkt der verifizierung (gültig bis)</summary>
    [Key(118)]
    public DateTime? IbanVerifizierungZeitpunkt { get; set; }

    /// <summary>Zusammengesetzter Schlüssel aus Kundennummer, Gruppierung und Gültig-ab.</summary>
    [IgnoreMember]
    [XmlIgnore]
    public ValueTuple<int, char, DateTime> Key => (KundeKey.KundenNummer, this.Gruppierung, this.GueltigAb);

    /// <summary>
    /// Not serialized and not part of Clone, Equals or GetHashCode, so it is lost on a copy or
    /// round trip.
    /// </summary>
    [IgnoreMember]
    public int? PaymentProviderType { get; set; }

    /// <summary>Gibt an, ob die Kontoverbindung gültig ist.</summary>
    [IgnoreMember]
    public bool IsValid
    {
      get
      {
        // Valid means GueltigAb is today or earlier, GueltigBis is still in the future, and any
        // SperrDatum is still in the future. Only date parts count, so time of day never matters.
        if (GueltigAb.Date > DateTime.Today)
        {
          return false;
        }

        // GueltigBis is exclusive: an account ending today is already invalid today.
        if (GueltigBis != null && GueltigBis.Value.Date <= DateTime.Today)
        {
          return false;
        }

        if (SperrDatum != null)
        {
          // A blocking date counts from that day on; a block dated tomorrow still leaves the
          // account valid today.
          return SperrDatum.Value.Date > DateTime.Today;
        }

        return true;
      }
    }
    /// <summary>
    /// Gibt die maskierte IBAN zurück.
    /// </summary>
    /// <returns></returns>
    public string GetMaskiertenIban()
    {
      // Keeps the first four characters and masks the next twelve. For example, a 22-character
      // IBAN becomes 4 plain, 12 stars and the last 6 plain. Remove throws for an IBAN shorter
      // than 16 characters, and the StringBuilder constructor accepts null as empty, so Remove
      // then throws as well.
      StringBuilder maskiertesIBAN = new StringBuilder(this.InternationalBankAccountNumber);
      maskiertesIBAN.Remove(4, 12);
      maskiertesIBAN.Insert(4, new string('*', 12));

      return maskiertesIBAN.ToString();
    }

    /// <summary>
    /// Erstellt eine neue Instanz mit den gleichen Eigenschaften.
    /// </summary>
    /// <returns>Kopie der Kontoverbindung</returns>
    public KontoVerbindung Clone()
    {
      // Copies the persisted state including DbOperation and RV, but not PaymentProviderType.
      // SperrGrund is the same reference, not a copy.
      return new KontoVerbindung
      {
        KundeKey = KundeKey,
        BankName = BankName,
        BusinessIdentifierCode = BusinessIdentifierCode,
        DbOperation = DbOperation,
        GueltigAb = GueltigAb,
        GueltigBis = GueltigBis,
        InternationalBankAccountNumber = InternationalBankAccountNumber,
        LetzteAbbuchung = LetzteAbbuchung,
        MandatsId = MandatsId,
        RV = RV,
        UnterschriftDatum = UnterschriftDatum,
        UnterschriftOrt = UnterschriftOrt,
        SperrDatum = SperrDatum,
        SperrGrund = SperrGrund,
        LandId = LandId,
        Gruppierung = Gruppierung,
        FolgeIndex = FolgeIndex,
        IstExtern = IstExtern,
        PaymentMethodId = PaymentMethodId,
        IbanVerifizierungCode = IbanVerifizierungCode,
        IbanVerifizierungZeitpunkt = IbanVerifizierungZeitpunkt
      };
    }

    /// <summary>Gibt den String als aktuelle Instanz zurück.</summary>
    /// <returns>Beschreibt die aktuelle Instanz.</returns>
    public override string ToString()
    {
      return $"{this.InternationalBankAccountNumber} / {BusinessIdentifierCode} - {this.MandatsId}";
    }

    /// <summary>Gibt an, ob das aktuelle Objekt gleich einem anderen Objekt vom gleichen Typ ist.</summary>
    /// <param name="other">Das Objekt, das mit diesem Objekt verglichen werden soll.</param>
    /// <returns>true, wenn das aktuelle Objekt gleich dem anderen Parameter ist, andernfalls false.</returns>
    public bool Equals(KontoVerbindung other)
    {
      // Compares every serialized field. Only IbanVerifizierungCode ignores case; all other
      // strings compare ordinally, including case.
      return
        other != null &&
        EqualityComparer<KundeKey>.Default.Equals(KundeKey, other.KundeKey) &&
        GueltigAb == other.GueltigAb &&
        GueltigBis == other.GueltigBis &&
        MandatsId == other.MandatsId &&
        InternationalBankAccountNumber == other.InternationalBankAccountNumber &&
        BusinessIdentifierCode == other.BusinessIdentifierCode &&
        UnterschriftOrt == other.UnterschriftOrt &&
        UnterschriftDatum == other.UnterschriftDatum &&
        LetzteAbbuchung == other.LetzteAbbuchung &&
        BankName == other.BankName &&
        SperrDatum == other.SperrDatum &&
        SperrGrund == other.SperrGrund &&
        LandId == other.LandId &&
        Gruppierung == other.Gruppierung &&
        FolgeIndex == other.FolgeIndex &&
        this.IstExtern == other.IstExtern &&
        PaymentMethodId == other.PaymentMethodId &&
        string.Equals(this.IbanVerifizierungCode, other.IbanVerifizierungCode, StringComparison.OrdinalIgnoreCase) &&
        IbanVerifizierungZeitpunkt == other.IbanVerifizierungZeitpunkt;
    }

    /// <summary>Gleichwertigkeit prüfen</summary>
    /// <param name="other">zu prüfendes Objekt</param>
    /// <returns>True wenn gleich</returns>
    /// <remarks>Die Property 'GueltigBis' wird nicht verglichen (siehe TBDID18971)</remarks>
    public bool EqualsRaw(KontoVerbindung other)
    {
      // Compares only the account and signature data. It skips the key fields (KundeKey,
      // GueltigAb, Gruppierung, FolgeIndex), MandatsId, GueltigBis and the blocking fields, so the
      // same account under another key counts as equal.
      return
        other != null &&
        InternationalBankAccountNumber == other.InternationalBankAccountNumber &&
        BusinessIdentifierCode == other.BusinessIdentifierCode &&
        UnterschriftOrt == other.UnterschriftOrt &&
        UnterschriftDatum == other.UnterschriftDatum &&
        LetzteAbbuchung == other.LetzteAbbuchung &&
        BankName == other.BankName &&
        LandId == other.LandId &&
        this.IstExtern == other.IstExtern &&
        PaymentMethodId == other.PaymentMethodId &&
        IbanVerifizierungZeitpunkt == other.IbanVerifizierungZeitpunkt &&
        string.Equals(this.IbanVerifizierungCode, other.IbanVerifizierungCode, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Überprüft, ob die Properties des anderen Objektes auf dieses anwendbar sind.
    /// </summary>
    /// <param name="other">zum Vergleich</param>
    /// <returns></returns>
    public bool EqualsWithoutGueltigBis(KontoVerbindung other)
    {
      // Like Equals but leaves out GueltigBis and LetzteAbbuchung, so a record that differs only
      // in its end date or last debit still matches.
      return
        other != null &&
        EqualityComparer<KundeKey>.Default.Equals(KundeKey, other.KundeKey) &&
        GueltigAb == other.GueltigAb &&
        MandatsId == other.MandatsId &&
        InternationalBankAccountNumber == other.InternationalBankAccountNumber &&
        BusinessIdentifierCode == other.BusinessIdentifierCode &&
        UnterschriftOrt == other.UnterschriftOrt &&
        UnterschriftDatum == other.UnterschriftDatum &&
        BankName == other.BankName &&
        SperrDatum == other.SperrDatum &&
        SperrGrund == other.SperrGrund &&
        LandId == other.LandId &&
        this.Gruppierung == other.Gruppierung &&
        this.FolgeIndex == other.FolgeIndex &&
        this.IstExtern == other.IstExtern &&
        this.PaymentMethodId == other.PaymentMethodId &&
        string.Equals(this.IbanVerifizierungCode, other.IbanVerifizierungCode, StringComparison.OrdinalIgnoreCase) &&
        this.IbanVerifizierungZeitpunkt == other.IbanVerifizierungZeitpunkt;
    }

    /// <summary>Bestimmt den Hashcode</summary>
    /// <returns>Hashcode</returns>
    public override int GetHashCode()
    {
      // Only fields that Equals compares are mixed in. The multiplications wrap silently because
      // the project does not check arithmetic overflow.
      return
        ((((((((((((((((((((((((((((((((((((unchecked(-1056535903 * -1521134295) +
        EqualityComparer<KundeKey>.Default.GetHashCode(KundeKey)) * -1521134295) +
        GueltigAb.GetHashCode()) * -1521134295) +
        (GueltigBis == null ? 0 : GueltigBis.GetHashCode())) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(MandatsId)) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(InternationalBankAccountNumber)) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(BusinessIdentifierCode)) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(UnterschriftOrt)) * -1521134295) +
        UnterschriftDatum.GetHashCode()) * -1521134295) +
        (LetzteAbbuchung == null ? 0 : LetzteAbbuchung.GetHashCode())) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(BankName)) * -1521134295) +
        (SperrDatum == null ? 0 : SperrDatum.GetHashCode())) * -1521134295) +
        EqualityComparer<KontoVerbindungSperrGrund>.Default.GetHashCode(SperrGrund)) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(LandId)) * -1521134295) +
        Gruppierung.GetHashCode()) * -1521134295) +
        FolgeIndex.GetHashCode()) * -1521134295) +
        IstExtern.GetHashCode()) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(this.PaymentMethodId ?? string.Empty)) * -1521134295) +
        EqualityComparer<string>.Default.GetHashCode(this.IbanVerifizierungCode ?? string.Empty)) * -1521134295) +
        (this.IbanVerifizierungZeitpunkt == null ? 0 : this.IbanVerifizierungZeitpunkt.GetHashCode());
    }
  }
}
