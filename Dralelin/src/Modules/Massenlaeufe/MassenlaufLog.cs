using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Log zu Massenlauf für Debugzwecke
/// </summary>
[Table("ML_MassenlaufLog")]
public class MassenlaufLog
{
    /// <summary>
    /// ID
    /// </summary>
    [Key]
    [Column("MassenlaufLog_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int MassenlaufLogId { get; set; }

    /// <summary>
    /// Severity of the entry; MassenlaufResult.Log sets it from its Info, Warning and Error
    /// helpers.
    /// </summary>
    [LocalizedRequired]
    public MassenlaufLogStatus Status { get; set; }

    /// <summary>
    /// MassenlaufID
    /// </summary>
    [Column("Massenlauf_Id")]
    [ForeignKey("Massenlauf")] // Kann weg gelassen werden, wenn kein weiterer Massenlauf ID FK existiert 
    public int MassenlaufId { get; set; }

    /// <summary>
    /// Massenlauf
    /// </summary>
    public Massenlauf Massenlauf { get; set; }

    /// <summary>
    /// Timestamp der Erzeugung
    /// </summary>
    public DateTime Erzeugungszeit { get; set; }

    /// <summary>
    /// Log-Text
    /// </summary>
    [Column(TypeName = "nvarchar")]
    [LocalizedStringLength(2000)]
    public string Text { get; set; }
}
