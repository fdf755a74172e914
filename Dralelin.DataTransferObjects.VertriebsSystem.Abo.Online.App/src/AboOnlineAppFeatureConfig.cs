/*
 * Holds the license feature configuration for the online app: a minimum API version that its
 * setter keeps between 0 and 8, a cancellation reason string, and the extra types it registers for
 * XML serialization.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;

/// <summary>
/// Konfigurationsobjekt zum <see cref="DralelinFeatures.AboOnlineAppSapOnline"/> bzw.
/// <see cref="DralelinFeatures.AboOnlineAppSapBasic1"/>.
/// </summary>
/// <inheritdoc />
public sealed class AboOnlineAppFeatureConfig : BaseLicenseFeatureConfig, IAboOnlineAppFeatureConfig
{
    /// <summary>
    /// Starts at 0, which is inside the range the setter allows.
    /// </summary>
    private int aboOnlineAppMindestApiVersion;

    /// <inheritdoc />
    public int AboOnlineAppMindestApiVersion
    {
        get => aboOnlineAppMindestApiVersion;
        set
        {
            // Both bounds are inclusive, so 0 and 8 are accepted, while -1 or 9 throw and leave
            // the stored value unchanged.
            if (value < 0)
            {
                throw new Exception("MindestApiVersion darf nicht kleiner sein als 0");
            }
            if (value > 8)
            {
                throw new Exception("MindestApiVersion darf nicht größer sein als 8");
            }

            aboOnlineAppMindestApiVersion = value;
        }
    }

    /// <inheritdoc />
    public required string KuendigungsGrund { get; set; }

    /// <inheritdoc />
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
        // Registers the license answer wrapper and the license type itself, each paired with this
        // config's runtime type.
        register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
        register.RegisterExtraType(typeof(DralelinLicense), GetType());
    }
}
