/*
 * Holds on/off flags and a column header text for a license feature read through
 * IMonitorFeaturesConfig. DeepClone produces an instance of this same class with the values copied
 * field by field. RegisterExtraTypes pairs the license types with the runtime type for XML
 * serialization.
 */
using Dralelin.License;
using System.ComponentModel.DataAnnotations;
using Briraria;
using Briraria.Storage;

namespace Dralelin.Infrastructure.Configuration
{
    public class MonitorFeaturesConfig : BaseLicenseFeatureConfig, IMonitorFeaturesConfig, ICloner<IMonitorFeaturesConfig>
    {
        /// <summary>
        /// Flags default to false except SamsStatusCheckEnabled and TerminalWartungEnabled, which
        /// start as true.
        /// </summary>
        public bool LastUserEnabled { get; set; }
        /// <summary>
        /// Null unless assigned; DeepClone passes the same immutable string on to the clone.
        /// </summary>
        public string LastUserColumnHeader { get; set; }
        public bool MandantSpecificFilesEnabled { get; set; }
        public bool UserSpecificFilesEnabled { get; set; }
        public bool TerminalAktivEnabled { get; set; }
        public bool TerminalSchichtEnabled { get; set; }
        public bool TerminalByteLengthEnabled { get; set; }
        public bool TerminalBytePerSecondEnabled { get; set; }
        public bool TerminalStandortEnabled { get; set; }
        public bool TerminalTelefonNummerEnabled { get; set; }
        public bool TerminalDruckerSerienNummerEnabled { get; set; }
        public bool TerminalZvtNummerEnabled { get; set; }
        public bool SamsVerfallDatumEnabled { get; set; }
        public bool SamsStatusCheckEnabled { get; set; } = true;
        public bool TerminalInfoEnabled { get; set; }
        public bool TerminalSettingsEnabled { get; set; }
        public bool TerminalLogEnabled { get; set; }
        public bool TerminalSamEnabled { get; set; }
        public bool TerminalTifEnabled { get; set; }
        public bool SystemMonitorVisible { get; set; }
        public bool TerminalDetailsVisible { get; set; }
        public bool LastUserAliasName { get; set; }
        public bool LastUserHaltestelleStandort { get; set; }
        /// <summary>
        /// True by default, so it stays enabled unless set to false.
        /// </summary>
        public bool TerminalWartungEnabled { get; set; } = true;
        public bool ZwangsabmeldungVisible { get; set; }
        public bool LastSchichtUpdateDatumEnabled { get; set; }

        /// <summary>
        /// Always creates a plain MonitorFeaturesConfig, so cloning a subclass instance loses the
        /// subclass type and its extra members. Properties not named here keep their initializer
        /// defaults in the clone.
        /// </summary>
        public IMonitorFeaturesConfig DeepClone() =>
            new MonitorFeaturesConfig
            {
                LastUserColumnHeader = LastUserColumnHeader,
                LastUserEnabled = LastUserEnabled,
                LastUserAliasName = LastUserAliasName,
                LastUserHaltestelleStandort = LastUserHaltestelleStandort,
                MandantSpecificFilesEnabled = MandantSpecificFilesEnabled,
                SamsStatusCheckEnabled = SamsStatusCheckEnabled,
                SamsVerfallDatumEnabled = SamsVerfallDatumEnabled,
                SystemMonitorVisible = SystemMonitorVisible,
                TerminalAktivEnabled = TerminalAktivEnabled,
                TerminalDetailsVisible = TerminalDetailsVisible,
                TerminalInfoEnabled = TerminalInfoEnabled,
                TerminalLogEnabled = TerminalLogEnabled,
                TerminalSamEnabled = TerminalSamEnabled,
                TerminalSchichtEnabled = TerminalSchichtEnabled,
                TerminalSettingsEnabled = TerminalSettingsEnabled,
                TerminalStandortEnabled = TerminalStandortEnabled,
                TerminalTelefonNummerEnabled = TerminalTelefonNummerEnabled,
                TerminalTifEnabled = TerminalTifEnabled,
                TerminalDruckerSerienNummerEnabled = TerminalDruckerSerienNummerEnabled,
                TerminalWartungEnabled = TerminalWartungEnabled,
                TerminalZvtNummerEnabled = TerminalZvtNummerEnabled,
                UserSpecificFilesEnabled = UserSpecificFilesEnabled,
                LastSchichtUpdateDatumEnabled = LastSchichtUpdateDatumEnabled,
                ZwangsabmeldungVisible = ZwangsabmeldungVisible,
            };

        /// <summary>
        /// The cast requires an XmlSerializerExtraTypeRegister, otherwise it throws
        /// InvalidCastException. Because the class is not sealed, GetType() registers the actual
        /// subclass type.
        /// </summary>
        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
        {
            ((XmlSerializerExtraTypeRegister)register).RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
            ((XmlSerializerExtraTypeRegister)register).RegisterExtraType(typeof(DralelinLicense), GetType());
        }
    }
}
