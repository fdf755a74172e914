/*
 * Holds the settings of a license feature exposed through IDtvFeatureConfig: two flags and a
 * pre-file-name flag, a project file name, a Dienststellen number and a Schalter value. All of
 * them are unset by default.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Infrastructure.Configuration
{
    /// <summary>
    /// Konfiguration des Lizenzfeatures für die Unterstützung des ticketbasierten Vertriebs (Datenschnittstellen-Verkauf).
    /// </summary>
    public sealed class DtvFeatureConfig : BaseLicenseFeatureConfig, IDtvFeatureConfig
    {
        public bool DtvIcaVerwenden { get; set; }

        public string ProjektFileName { get; set; }

        public bool SubDTVDatenMitExportieren { get; set; }

        public string DienststellenNummer { get; set; }

        public string Schalter { get; set; }

        public bool UsePreFileNameNotification { get; set; }

        /// <summary>
        /// Calls the interface directly with no cast, so any IXmlSerializerExtraTypeRegister
        /// implementation is accepted.
        /// </summary>
        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
        {
            register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
            register.RegisterExtraType(typeof(DralelinLicense), GetType());
        }
    }
}
