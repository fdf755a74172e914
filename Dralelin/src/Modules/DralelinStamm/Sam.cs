using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Dralelin.Infrastructure.Database;

using Briraria.Domain.Annotations;

using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.DralelinStamm;

/// <summary>
/// Mapped to table KA_Sam. The MessagePack keys 100 and 101 fix the serialized layout, so changing
/// them makes previously serialized data unreadable.
/// </summary>
[Table("KA_Sam")]
[MessagePackObject]
public sealed class Sam : DbEntity<uint>
{
    /// <summary>
    /// Eine eindeutige ID des Services (z.B. ServiceId Laufnummer). 
    /// </summary>
    [LocalizedRequired]
    [Column("Sam_Id")]
    [Display(AutoGenerateField = false)]
    [Key(100)]
    public uint SamId { get; set; }

    /// <summary>
    /// Die laufende Nummer des Geraetes innerhalb des Unternehmens.
    /// </summary>
    [LocalizedRequired]
    [Key(101)]
    public int Nummer { get; set; }

    /// <summary>
    /// The entity key is SamId, returned as the uint key type of DbEntity&lt;uint&gt;.
    /// </summary>
    public override uint GetId()
    {
        return SamId;
    }

    public override string ToString()
    {
        return $"{SamId} - {Nummer}";
    }
}
