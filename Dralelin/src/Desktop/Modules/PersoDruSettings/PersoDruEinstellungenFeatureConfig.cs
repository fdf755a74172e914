/*
 * License feature configuration with one boolean switch. It registers
 * ServiceAnswer<DralelinLicense> and DralelinLicense as extra XML serializer types, each keyed to
 * this object's runtime type.
 */
using Dralelin.License;
using Dralelin.Modules.PersoDruSettings.Config;

using Briraria.Storage;

namespace Dralelin.Desktop.Modules.PersoDruSettings
{
    public sealed class PersoDruEinstellungenFeatureConfig : BaseLicenseFeatureConfig, IPersoDruEinstellungenFeatureConfig
    {
        public bool PersoDruServiceStartStopEnabled { get; set; }

        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
        {
            register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
            register.RegisterExtraType(typeof(DralelinLicense), GetType());
        }
    }
}
