/*
 * Table mapping for visual data: a database-generated key, raw image bytes, and a color string
 * limited to nine characters by its nvarchar(9) column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.Massenlaeufe;

[Table("ML_Massenlauf_VisualData")]
public class MassenlaufVisualData
{
    [Key]
    [Column("VisualData_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int? VisualDataId { get; set; }

    public byte[] ImageData { get; set; }

    [Column("Color", TypeName = "nvarchar(9)")]
    public string Color { get; set; }
}
