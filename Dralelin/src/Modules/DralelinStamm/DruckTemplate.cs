/*
 * Print template stored per Mandant under a TemplateId. It references its template kind, a FileId
 * and a document, and carries flags plus collections of selected files and filters. IdEquals
 * matches it against its DruckTemplateOverview list row.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;

using Briraria.Diagnostics;
using Briraria.Domain.Annotations;

using MessagePack;


namespace Dralelin.Modules.DralelinStamm;

public sealed class DruckTemplate : DbEntity, IHasOverviewIdComparable<DruckTemplateOverview>
{
    public int MandantId { get; set; }

    public int TemplateId { get; set; }

    public DruckTemplateArt TemplateArt { get; set; }

    [LocalizedRequired]
    [Display(Name = "FileId")]
    public int FileId { get; set; }

    [LocalizedRequired]
    [LocalizedStringLength(120, MinimumLength = 2)]
    [Display(Name = "Bezeichnung")]
    public string Bezeichnung { get; set; }

    public bool ProzessNotwendig { get; set; }
    public bool VariablenloserVordruck { get; set; }
    public bool Werbeanschreiben { get; set; }
    public bool UnterschriftNotwendig { get; set; }
    public string Betreff { get; set; }

    public ObservableCollection<DaFile> DaFileSelections { get; set; }

    public ObservableCollection<DruckTemplateFilter> Filters { get; set; }

    public DaDokument Dokument { get; set; }

    /// <summary>
    /// Only TemplateId and MandantId are compared, so a changed Bezeichnung or FileId still matches
    /// the same overview row. The overview must be non-null.
    /// </summary>
    public bool IdEquals(DruckTemplateOverview overview)
    {
        return this.TemplateId == overview.TemplateId && this.MandantId == overview.MandantId;
    }

    public override string ToString()
    {
        return $"{GetType().Name}; ID={this.TemplateId}; MandantId={this.MandantId};";
    }

}
