/*
 * Overview shapes mapped with data annotations. DokumentFileOverview names its Mandant_Id, File_Id
 * and Revision columns, and MassenlaufAccountOverview maps the BS_Account table, with AccountId
 * read from its Id column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.Massenlaeufe;

public class DokumentFileOverview
{
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    [Column("File_Id")]
    public int FileId { get; set; }

    [Column("Revision")]
    public int Revision { get; set; }
}

[Table("BS_Account")]
public sealed class MassenlaufAccountOverview
{
    [Key]
    [Column("Id")]
    public int AccountId { get; set; }

    public string AccountName { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }
}
