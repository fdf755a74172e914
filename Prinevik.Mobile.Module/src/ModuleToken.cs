/*
 * String tokens for the Einstellungen, Profil and Profile modules and their feature names, grouped
 * in nested static classes. Profil and Profile are separate tokens with different strings, so
 * matching depends on picking the right one.
 */
namespace Prinevik.Mobile.Module
{
	public static class ModuleToken
	{
		public static class Einstellungen
		{
			public const string Token = "Einstellungen";
		}

		public static class Profil
		{
			public const string Token = "Profil";

			public static class Features
			{
				public const string MobileStoreProfil = "MobileStoreProfil";
				public const string AboOnlineProfil = "AboOnlineProfil";
				public const string AboOnlineProfilFremdSystem = "AboOnlineProfilFremdSystem";
			}
		}

		public static class Profile
		{
			public const string Token = "Profile";

			public static class Features
			{
				public const string EditProfile = "EditProfile";
				public const string DeleteProfile = "DeleteProfile";
			}
		}
	}
}
