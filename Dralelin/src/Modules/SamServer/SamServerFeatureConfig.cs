/*
 * License feature configuration of the Sam server: the Variante, whether Sams are checked against
 * the Sperrliste, and DruckAnsichtEnabled, which defaults to false.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Modules.SamServer;

public sealed class SamServerFeatureConfig : BaseLicenseFeatureConfig, ISamServerFeatureConfig
{
    public SamServerVariante Variante { get; set; }

    public bool PruefeSamGegenSperrliste { get; set; }

    /// <summary>
    ///     Ist die Druckanzeige verfügbar?
    /// </summary>
    public bool DruckAnsichtEnabled { get; set; } = false;

    /// <summary>
    /// Registers both license types with the XML extra type register, keyed by this instance's
    /// runtime type.
    /// </summary>
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
        register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
        register.RegisterExtraType(typeof(DralelinLicense), GetType());
    }
}
