/*
 * Control parameters for a file-upload bulk run, stored in their own table; CreateParameter turns
 * them into the run's parameter object.
 */
using Dralelin.Communication;
using Dralelin.Modules.Massenlaeufe;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace Dralelin.Modules.DateiUpload;

[Table("ML_MassenlaufSteuerParameter_DateiUpload")]
public class DateiUploadMassenlaufSteuerPrameter : MassenlaufSteuerParameter
{
  /// <summary>
  /// Gets or sets die Id des Schnitstellenzuganges für den Dateiupload.
  /// </summary>
  [Column("DateiUpload_Zugang_Id")]
  public int DateiUploadZugangId { get; set; }


  public override Dralelin.Modules.Massenlaeufe.MassenlaufParameter CreateParameter()
  {
    var retVal = new DateiUploadMassenlaufParameter();
    // Only the access id carries over; both types map it to the same column name in their
    // respective tables.
    retVal.DateiUploadZugangId = this.DateiUploadZugangId;
    return retVal;
  }
}
