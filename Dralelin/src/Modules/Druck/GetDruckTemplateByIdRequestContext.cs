namespace Dralelin.Modules.Druck;

/// <summary>
/// Request Klasse um Infos über eine Druckvorlage anhand ihrer Id abzurufen
/// </summary>
public sealed class GetDruckTemplateByIdRequestContext
{
    /// <summary>
    /// MandantId
    /// </summary>
    public int MandantId { get; set; }

    /// <summary>
    /// TemplateId
    /// </summary>
    public int TemplateId { get; set; }
}
