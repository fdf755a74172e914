namespace Dralelin.Modules.Druck;

/// <summary>
/// DruckTemplate mit Filter
/// </summary>
public class DruckTemplateMitFilter
{
    /// <summary>
    /// DruckTemplate
    /// </summary>
    public DruckTemplate? Tempalte { get; set; }

    /// <summary>
    /// Filterarray
    /// </summary>
    public DruckTemplateFilter[]? Filters { get; set; }

}
