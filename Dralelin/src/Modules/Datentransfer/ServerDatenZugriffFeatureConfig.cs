/*
 * License feature settings that switch individual server file operations on or off: folder create,
 * delete and download, move, delete, undo, sort, and file upload and download.
 */
using Dralelin.License;
using Briraria.Storage;

namespace Dralelin.Modules.Datentransfer
{
  public sealed class ServerDatenZugriffFeatureConfig
      : BaseLicenseFeatureConfig, IServerDatenZugriffFeatureConfig
  {
    public bool CanCreateFolder { get; set; }

    public bool CanDeleteFolder { get; set; }

    public bool CanDownloadFolder { get; set; }

    public bool CanMove { get; set; }

    public bool CanDelete { get; set; }

    public bool CanUndo { get; set; }

    public bool CanSort { get; set; }

    public bool CanUploadFile { get; set; }

    public bool CanDownloadFile { get; set; }

    /// <summary>
    /// Registers the extra XML node types.
    /// </summary>
    /// <param name="register">
    /// The register instance.
    /// </param>
    public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
      // Both license types are registered against GetType(), the runtime type of this instance.
      register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>), this.GetType());
      register.RegisterExtraType(typeof(DralelinLicense), this.GetType());
    }
  }
}
