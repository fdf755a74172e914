/*
 * Carries per-Mandant settings for a license feature exposed through
 * IStatistikDeutschlandTicketFeatureConfig, and registers the license types for XML serialization
 * against its own type.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Infrastructure.Configuration
{
    public sealed class StatistikDeutschlandTicketFeatureConfig : BaseLicenseFeatureConfig,
        IStatistikDeutschlandTicketFeatureConfig
    {
        /// <summary>
        /// Null until assigned; no empty array is created by default.
        /// </summary>
        public StatistikDeutschlandTicketMandantConfig[] StatistikDeutschlandTicketConfigValues { get; set; }

        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
        {
            register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
            register.RegisterExtraType(typeof(DralelinLicense), GetType());
        }
    }
}
