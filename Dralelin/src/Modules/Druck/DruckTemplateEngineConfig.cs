namespace Dralelin.Modules.Druck;

/// <summary>
/// Settings for the template engine: whether this is a test system, and which PDF compliance level
/// to use.
/// </summary>
public sealed class DruckTemplateEngineConfig : IDruckTemplateEngineConfig
{
    /// <summary>
    /// Testsystem? Oder reale Erstellung
    /// </summary>
    public bool TestSystem { get; set; }

    /// <summary>
    /// Pdf Konformität
    /// </summary>
    public DralelinPdfComplianceLevel ComplianceLevel { get; set; }
}
