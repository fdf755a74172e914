using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Modules.PrintLayout.Config;

/// <summary>
/// Enthält die Konfiguration für den Druckdaten-Editor <see cref="PrintLayoutEditorFeature"/>.
/// </summary>
public sealed class PrintLayoutEditorFeatureConfig : BaseLicenseFeatureConfig, IPrintLayoutEditorFeatureConfig {

    /// <summary>
    /// Erhält oder setzt eine Auflistung mit unterstützten Umgebungstypen wie Hersteller, Kunde, Internes Konzept etc.
    /// <remarks>Ist null, dann sind alle Typen zugelässig</remarks>
    /// </summary>
    public System.Collections.Generic.List<UmgebungTyp>? UmgebungsTypen { get; set; }

    /// <inheritdoc cref="Dralelin.Infrastructure.Configuration.ModuleConfigBase.RegisterExtraTypes"/>
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register) {
        // Registers the license types with this config's type so the XML serializer can handle
        // them when it reads or writes the config.
        register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), GetType());
        register.RegisterExtraType(typeof(DralelinLicense), GetType());
    }
}
