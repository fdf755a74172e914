using Dralelin.Modules.Massenlaeufe;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.DateiUpload;

/// <summary>
/// Maps to its own table; DateiUploadZugangId is stored in column DateiUpload_Zugang_Id.
/// </summary>
[Table("ML_MassenlaufParameter_DateiUpload")]
public sealed class DateiUploadMassenlaufParameter : MassenlaufParameter
{
  /// <summary>
  /// Gets or sets die Id des Schnitstellenzuganges für den Dateiupload.
  /// </summary>
  [Column("DateiUpload_Zugang_Id")]
  public int DateiUploadZugangId { get; set; }
}
