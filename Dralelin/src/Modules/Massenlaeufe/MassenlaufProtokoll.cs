using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Das Massenlaufprotokoll
/// </summary>
[Table("ML_MassenlaufProtokoll")]
public sealed class MassenlaufProtokoll
{
    #region Properties 

    /// <summary>
    /// Massenlaufprotokoll ID
    /// </summary>
    [Key]
    [Column("MassenlaufProtokoll_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int MassenlaufProtokollId { get; set; }

    /// <summary>
    /// Massenlauf
    /// </summary>
    [Column("Massenlauf_Id")]
    [ForeignKey("Massenlauf")]
    public int MassenlaufId { get; set; }

    /// <summary>
    /// Massenlauf
    /// </summary>
    public Massenlauf Massenlauf { get; set; }

    /// <summary>
    /// Referenz auf Datei
    /// </summary>
    [Column("File_Id")]
    public int? FileId { get; set; }

    /// <summary>
    /// Mandant Id
    /// </summary>
    [Column("Mandant_Id")]
    public int? MandantId { get; set; }

    /// <summary>
    /// Revision
    /// </summary>
    [Column("Revision")]
    public int? Revision { get; set; }

    /// <summary>
    /// Navigation to the protocol file's overview.
    /// </summary>
    public DokumentFileOverview DokumentFile { get; set; }

    #endregion
}
