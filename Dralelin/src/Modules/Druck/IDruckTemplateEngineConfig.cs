namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// Settings that the template engine reads when it produces output.
    /// </summary>
    public interface IDruckTemplateEngineConfig
    {
        /// <summary>
        ///     Markiert eine Ausgabe/Druck als Testausgabe/Testdruck (für die Entwicklung)
        /// </summary>
        bool TestSystem { get; set; }

        /// <summary>
        ///     Das gewünschte Pdf/A Level
        /// </summary>
        DralelinPdfComplianceLevel ComplianceLevel { get; }
    }
}
