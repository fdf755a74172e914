using Dralelin.Infrastructure;
using MessagePack;
using Briraria;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Kontoverbindungssperrgrund
  /// </summary>
  [Table("VTS_KontoVerbindung_SperrGrund")]
  [MessagePackObject]
  public sealed class KontoVerbindungSperrGrund : DbEntity<string>, ICloner<KontoVerbindungSperrGrund>,
    IEquatable<KontoVerbindungSperrGrund>
  {
    #region Class KontoVerbindungSperrGrund

    /// <inheritdoc />
    public override string ToString()
    {
      // Only the Id is shown, not Mandant or Bezeichnung.
      return this.GetType().Name + "; SperrGrundId=" + SperrGrundId + ";";
    }

    /// <inheritdoc />
    public override string GetId()
    {
      // Only SperrGrundId is the Id; MandantId is not part of it.
      return SperrGrundId;
    }

    /// <summary>
    /// Eindeutige Kennung
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(10, MinimumLength = 1)]
    [Key(100)]
    [Column("SperrGrund_Id")]
    public string SperrGrundId { get; set; } = string.Empty;

    /// <summary>
    /// Id des Mandanten, für die dieser Sperrgrund gilt.
    /// </summary>
    [LocalizedRequired]
    [Key(101)]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>Sperrgrund</summary>
    [LocalizedRequired]
    [LocalizedStringLength(250, MinimumLength = 2)]
    [Key(102)]
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Sortierung Rang
    /// </summary>
    [Key(103)]
    [LocalizedRequired]
    [LocalizedRange(0, 999999)]
    public int SortOrder { get; set; }

    /// <summary>
    /// Sperrgrund ist ein ruhender Ersatzsperrgrund (true: wird in der KV verwendet)
    /// </summary>
    [Key(104)]
    [Column("Ersatzsperrgrund")]
    [LocalizedRequired]
    public bool ErsatzSperrgrund { get; set; }

    #endregion Class KontoVerbindungSperrGrund

    #region Übergangszeitraum

    /// <summary>
    /// Code des zugehörigen Rücklastschriftgrundes.
    /// </summary>
    [Key(105)]
    [LocalizedStringLength(4)]
    [Column("Code_Id")]
    public string ReasonCodeId { get; set; }

    /// <summary>
    /// Sperrgrund über die ReasonCodeId.
    /// </summary>
    [Key(106)]
    [NotMapped]
    [ForeignKey(nameof(ReasonCodeId))]
    public KontoVerbindungSperrgrundRuecklastschrift RuecklastSchriftReason { get; set; }

    #endregion Übergangszeitraum

    #region Methods

    /// <summary>
    /// Deep copy
    /// </summary>
    /// <returns></returns>
    public KontoVerbindungSperrGrund DeepClone()
    {
      // RuecklastSchriftReason is copied by reference.
      return new KontoVerbindungSperrGrund
      {
        SperrGrundId = SperrGrundId,
        ReasonCodeId = ReasonCodeId,
        RuecklastSchriftReason = RuecklastSchriftReason,
        Bezeichnung = Bezeichnung,
        MandantId = MandantId,
        DbOperation = DbOperation,
        SortOrder = SortOrder,
        ErsatzSperrgrund = ErsatzSperrgrund,
        RV = RV
      };
    }

    #region Overrides of Object
    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      return obj is KontoVerbindungSperrGrund instance && Equals(instance);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">
    /// An object to compare with this object.
    /// </param>
    /// <returns>
    /// Returns <c>true</c> if the current object is equal to the <c>other</c> parameter; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(KontoVerbindungSperrGrund other)
    {
      // SortOrder and the reason code are left out, so entries that differ only in order or code
      // compare equal. GetHashCode uses the same four fields.
      return !ReferenceEquals(other, null) &&
        SperrGrundId == other.SperrGrundId &&
        MandantId == other.MandantId &&
        string.Equals(Bezeichnung, other.Bezeichnung, System.StringComparison.Ordinal) &&
        ErsatzSperrgrund == other.ErsatzSperrgrund;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      return (((unchecked(1799219845 * -1521134295) + EqualityComparer<string>.Default.GetHashCode(SperrGrundId)) * -1521134295 +
        EqualityComparer<int>.Default.GetHashCode(MandantId)) * -1521134295 +
        EqualityComparer<string>.Default.GetHashCode(Bezeichnung)) * -1521134295 +
        EqualityComparer<bool>.Default.GetHashCode(ErsatzSperrgrund);
    }

    public static bool operator ==(KontoVerbindungSperrGrund left, KontoVerbindungSperrGrund right)
    {
      // EqualityComparer handles nulls on both sides, so two nulls are equal and null against an
      // instance is not.
      return EqualityComparer<KontoVerbindungSperrGrund>.Default.Equals(left, right);
    }

    public static bool operator !=(KontoVerbindungSperrGrund left, KontoVerbindungSperrGrund right)
    {
      return !(left == right);
    }
    #endregion
    #endregion Methods
  }
}
