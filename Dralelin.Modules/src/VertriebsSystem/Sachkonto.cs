namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;

/// <summary>
/// Entity für das Sachkonto
/// </summary>
[Table("VTS_Sachkonto")]
[MessagePackObject]
public sealed class Sachkonto : CodeLongTextDbEntity<Int32>
{
    /// <summary>
    /// Ruft SachkontoId ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [LocalizedRange(0, Int32.MaxValue)]
    [Column("Sachkonto_Id")]
    [Key(200)]
    public Int32 SachkontoId { get; set; }

    /// <summary>
    /// Ruft SachkontoId ab oder legt sie fest
    /// </summary>
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 2)]
    [NoLeadingTrailingWhitespace]
    [Key(202)]
    public String Bezeichnung { get; set; } = String.Empty;

    /// <summary>
    /// Ruft MandantId ab oder legt sie fest.
    /// </summary>
    [LocalizedRequired]
    [Column("Mandant_Id")]
    [Key(201)]
    public Int32 MandantId { get; set; }

    /// <summary>
    /// Ruft SachkontoTyp ab oder legt sie fest
    /// </summary>
    [LocalizedRequired]
    [Key(203)]
    public SachkontoTyp SachkontoTyp { get; set; }

    /// <summary>
    /// Ruft AbweichendeMappingKonto ab oder legt sie fest
    /// </summary>
    [Column("MappingKonto")]
    [Key(204)]
    public Int32? AbweichendeMappingKonto { get; set; }

    /// <summary>
    /// Ruft SteuerKennzeichen ab oder legt sie fest
    /// </summary>
    [LocalizedStringLength(10)]
    [Column("KZ_Steuer")]
    [Key(205)]
    public String? SteuerKennzeichen { get; set; }

    /// <summary>
    /// Ruft HauptBuchExportAktiv ab oder legt sie fest
    /// </summary>
    [LocalizedRequired]
    [Key(206)]
    public Boolean HauptBuchExportAktiv { get; set; }

    /// <summary>
    /// Liefert dieselbe Id wie GetId, da der Getter und der Setter für ein Composite Key verwendet wird
    /// um GetId und SetId einmalig zu implementieren
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public new Int32 Code
    {
        // Code is an alias for SachkontoId: assigning either one changes both, and GetId and
        // Equals both see the change.
        get => SachkontoId;
        set => SachkontoId = value;
    }

    /// <summary>
    /// Liefert/Setzt die Sachkonto-Bezeichnung
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public new String Description
    {
        // Description is an alias for Bezeichnung, so the base class value hidden by new is never
        // used when it is accessed through this type.
        get => Bezeichnung;
        set => Bezeichnung = value;
    }

    /// <summary>
    /// Liefert die Sachkonto Id
    /// </summary>
    /// <returns>Code</returns>
    public override Int32 GetId() => SachkontoId;

    /// <summary>
    /// Liefert den Legacy Textwert
    /// </summary>
    /// <returns></returns>
    public override String ToString() => Description is null ? String.Empty : $"{Code} - {Description}";

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) => obj is Sachkonto && Equals(obj as Sachkonto);

    /// <summary>
    /// Stellt fest, ob dieses Sachkonto mit einem anderen gleich ist.
    /// </summary>
    /// <param name="other">Das mit diesem Sachkonto zu vergleichende Sachkonto.</param>
    /// <returns><c>true</c>, Wenn das angegebene Sachkonto gleich ist, andernfalls <c>false</c>.</returns>
    public Boolean Equals(Sachkonto? other)
    {
        // Equality looks only at the type and the SachkontoId, and GetHashCode uses only the
        // SachkontoId as well; two Sachkonten with the same Id and a different
        // Bezeichnung are equal and hash alike.
        if (other != null)
        {
            // An instance of a different runtime type never counts as equal, even with the same
            // Id.
            if (GetType() != other.GetType())
            {
                return false;
            }

            return Code.Equals(other.Code);
        }

        return false;
    }

    /// <summary>
    /// Gibt eine Hashcode für dieses Objekt zurück.
    /// </summary>
    /// <returns>HashCode.</returns>
    public override Int32 GetHashCode() => HashCode.Combine(SachkontoId);
}
