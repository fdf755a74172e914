/*
 * License feature settings for the login: the login type, default credentials and Mandant, and
 * switches for the keyboard, exit and offline login.
 */
namespace Dralelin;

using Dralelin.Modules.Login;
using Dralelin.License;
using Briraria.Storage;

public sealed class LoginFeatureConfig:BaseLicenseFeatureConfig,ILoginFeatureConfig
{
	public LoginTyp LoginTyp { get; set; }
	public string DefaultLoginName { get; set; }

	public string DefaultPassword { get; set; }
	public bool UseMandanten { get; set; }
	public bool UseConfigMandanten { get; set; }
	public Mandant DefaultMandant { get; set; }
	public bool ShowOnScreenKeyboardOnLogin { get; set; }
	public bool UseExit { get; set; }
	public bool UseAddimatUsbKellner { get; set; }
	public bool AllowOfflineModuleOnlineLogin { get; set; }

	/// <summary>
	/// Registers the licence reply type and the licence type as extra XML serializer types, passing
	/// this config's runtime type with each.
	/// </summary>
	public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
	{
		register.RegisterExtraType(typeof(ServiceAnswer<DralelinLicense>),GetType());
		register.RegisterExtraType(typeof(DralelinLicense),GetType());
	}
}
