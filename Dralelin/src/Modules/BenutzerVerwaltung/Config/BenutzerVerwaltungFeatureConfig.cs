/*
 * Nests the user and group option objects, each created by initializer so neither starts null, and
 * hands the same instances out through the interface-typed properties.
 */
using System.Xml.Serialization;
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Modules.BenutzerVerwaltung.Config;

public sealed class BenutzerVerwaltungFeatureConfig : BaseLicenseFeatureConfig, IBenutzerVerwaltungFeatureConfig
{
    public BenutzerFeatureConfig BenutzerFeatureConfig { get; set; } = new();

    public BenutzerGruppenFeatureConfig BenutzerGruppenFeatureConfig { get; set; } = new();

    public bool DefaultAccountManagementRequestsAktiv { get; set; } = true;

    /// <summary>
    /// Casts the register to the concrete XmlSerializerExtraTypeRegister, so any other
    /// implementation throws InvalidCastException; then records both license types as extra types
    /// for this class.
    /// </summary>
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
        ((XmlSerializerExtraTypeRegister)register).RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
        ((XmlSerializerExtraTypeRegister)register).RegisterExtraType(typeof(DralelinLicense), GetType());
    }

    [XmlIgnore]
    IBenutzerGruppenFeatureConfig IBenutzerVerwaltungFeatureConfig.BenutzerGruppenFeatureConfig => BenutzerGruppenFeatureConfig;

    [XmlIgnore]
    IBenutzerFeatureConfig IBenutzerVerwaltungFeatureConfig.BenutzerFeatureConfig => BenutzerFeatureConfig;
}
