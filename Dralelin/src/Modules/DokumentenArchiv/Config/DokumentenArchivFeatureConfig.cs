using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Modules.DokumentenArchiv.Config
{
  /// <summary>
  /// Configuration for the DokumentenArchiv license
  /// </summary>
  public sealed class DokumentenArchivFeatureConfig
      : BaseLicenseFeatureConfig, IDokumentenArchivFeatureConfig
  {
    /// <summary>
    /// Gets or sets a flag which indicates if documents should be shown in the Doxis display.
    /// </summary>
    public bool ShowInDoxisAnzeigen { get; set; }

    /// <summary>
    /// Gets or sets a flag which indicates if DokumentenArchive should disable buttons.
    /// </summary>
    public bool DisableDokumentButtons { get; set; }

    /// <summary>
    /// Gets or sets a flag which indicates if metadata creation should be disabled.
    /// </summary>
    public bool MetadataErstellungDeaktiviert { get; set; }

    /// <summary>
    /// Registers the extra XML node types.
    /// </summary>
    /// <param name="register">
    /// The register instance.
    /// </param>
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
      // Both license answer types are registered against this config type so the XML serializer
      // can resolve them when this config is embedded.
      register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), this.GetType());
      register.RegisterExtraType(typeof(DralelinLicense), this.GetType());
    }

    /// <summary>
    /// Returns a fresh instance each call with every flag off, so callers may change it without
    /// affecting others.
    /// </summary>
    public static DokumentenArchivFeatureConfig Default()
    {
      return new DokumentenArchivFeatureConfig()
      {
        ShowInDoxisAnzeigen = false,
        DisableDokumentButtons = false,
        MetadataErstellungDeaktiviert = false
      };
    }
  }
}
