/*
 * Describes a return-debit reason code for one Mandant, stored in the
 * VTS_Sperrgrund_Ruecklastschrift_ReasonCode table and serialized with MessagePack under keys 200
 * to 204. The inherited Code and Description members are views onto CodeId and Bezeichnung, so
 * both names read and write the same storage. Equality ignores letter case and MandantId, and the
 * operators route through the typed Equals.
 */
using Dralelin.Infrastructure;
using MessagePack;
using Briraria;
using Briraria.Domain.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Rueklastschrift Bezeichung
  /// </summary>
  [MessagePackObject]
  [Table("VTS_Sperrgrund_Ruecklastschrift_ReasonCode")]
  public sealed class KontoVerbindungSperrgrundRuecklastschrift : StringCodeLongTextDbEntity, ICloner<KontoVerbindungSperrgrundRuecklastschrift>, IEquatable<KontoVerbindungSperrgrundRuecklastschrift>
  {

    /// <summary>
    /// RetourenGrund Bezeichnung Key
    /// </summary>
    [MessagePack.Key(200)]
    [DisplayName("Code")]
    [LocalizedStringLength(4, MinimumLength = 4)]
    [LocalizedRequired]
    [Column("Code_Id")]
    public string CodeId { get; set; } = string.Empty;

    /// <summary>
    /// Mandanten ID
    /// </summary>
    [MessagePack.Key(201)]
    [LocalizedRequired]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [MessagePack.Key(202)]
    [LocalizedRequired]
    [LocalizedStringLength(100)]
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Beschreibung
    /// </summary>
    [MessagePack.Key(203)]
    [LocalizedRequired]
    [LocalizedStringLength(100)]
    public string Beschreibung { get; set; } = string.Empty;

    /// <summary>
    /// SEPA Mandat
    /// </summary>
    [MessagePack.Key(204)]
    [LocalizedRequired]
    public bool SepaMandatBeenden { get; set; }

    /// <summary>
    /// Reading or writing Code goes straight to CodeId; IgnoreMember and NotMapped keep the value
    /// from being serialized or stored a second time.
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Code { get => this.CodeId; set => this.CodeId = value; }

    /// <summary>
    /// Description maps to Bezeichnung under its base-class name, not to Beschreibung.
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Description { get => Bezeichnung; set => Bezeichnung = value; }

    /// <inheritdoc />
    public override string GetId()
    {
      // The id is the code alone, without MandantId.
      return this.CodeId;
    }

    /// <summary>
    /// MandantId is copied, so the copy keeps the Mandant of the original.
    /// </summary>
    public KontoVerbindungSperrgrundRuecklastschrift DeepClone()
    {
      // DbOperation and RV are carried over with the data fields; Code and Description need no
      // copy because they read CodeId and Bezeichnung.
      return new KontoVerbindungSperrgrundRuecklastschrift
      {
        CodeId = this.CodeId,
        MandantId = this.MandantId,
        Bezeichnung = this.Bezeichnung,
        Beschreibung = this.Beschreibung,
        DbOperation = this.DbOperation,
        SepaMandatBeenden = this.SepaMandatBeenden,
        RV = this.RV,
      };
    }


    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      // A null or an object of another type fails the pattern match and yields false.
      return obj is KontoVerbindungSperrgrundRuecklastschrift instance && Equals(instance);
    }

    public bool Equals(KontoVerbindungSperrgrundRuecklastschrift other)
    {
      // ReferenceEquals avoids the overloaded == below, which for two non-null values ends up here
      // again. MandantId is not compared, so code "AB12" of one Mandant equals "ab12" of another
      // when the texts and SepaMandatBeenden match.
      return !ReferenceEquals(other, null) &&
        string.Equals(this.CodeId, other.CodeId, System.StringComparison.OrdinalIgnoreCase) &&
        string.Equals(this.Beschreibung, other.Beschreibung, System.StringComparison.OrdinalIgnoreCase) &&
        string.Equals(this.Bezeichnung, other.Bezeichnung, System.StringComparison.OrdinalIgnoreCase) &&
        SepaMandatBeenden == other.SepaMandatBeenden;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      // Strings are hashed case-insensitively, matching Equals, so equal objects that
      // differ in letter case hash the same. SepaMandatBeenden is not included.
      return ((unchecked(1799219855 * -1521134295) + (this.CodeId == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.CodeId))) * -1521134295 +
        (Bezeichnung == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Bezeichnung))) * -1521134295 +
        (Beschreibung == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Beschreibung));
    }

    /// <summary>
    /// EqualityComparer.Default returns true for two nulls and false for a single null before it
    /// calls Equals, so either side may be null.
    /// </summary>
    public static bool operator ==(KontoVerbindungSperrgrundRuecklastschrift left, KontoVerbindungSperrgrundRuecklastschrift right)
    {
      return EqualityComparer<KontoVerbindungSperrgrundRuecklastschrift>.Default.Equals(left, right);
    }

    public static bool operator !=(KontoVerbindungSperrgrundRuecklastschrift left, KontoVerbindungSperrgrundRuecklastschrift right)
    {
      return !(left == right);
    }
  }
}
