/*
 * Holds the languages a license feature offers, read through IMehrsprachigkeitFeatureConfig, and
 * registers the license types for XML serialization against this class.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Infrastructure.Sprache
{
    /// <summary>
    /// Konfiguration des Lizenzfeatures für die Unterstützung der Mehrsprachigkeit der Benutzeroberfläche.
    /// </summary>
    public sealed class MehrsprachigkeitFeatureConfig : BaseLicenseFeatureConfig, IMehrsprachigkeitFeatureConfig
    {
        /// <summary>
        /// Defaults to a one-element array holding default(SpracheKey), not to an empty array.
        /// </summary>
        public SpracheKey[] VerfuegbareSprachen { get; set; } = new SpracheKey[1];

        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
        {
            register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
            register.RegisterExtraType(typeof(DralelinLicense), GetType());
        }
    }
}
