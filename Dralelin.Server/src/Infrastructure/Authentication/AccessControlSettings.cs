using System.Xml.Serialization;
using Dralelin.Infrastructure.PasswordManagement;

namespace Dralelin.Infrastructure.Authentication
{
	/// <summary>
	/// Serialized as element AccessControl in XML namespace "Vorsystem"; renaming either breaks
	/// reading of stored settings.
	/// </summary>
	[XmlRoot(ElementName = "AccessControl", Namespace = "Vorsystem", IsNullable = false)]
	public sealed class AccessControlSettings
	{
		/// <summary>
		/// Die PasswordManagerSettings
		/// </summary>
		[XmlElement]
		public PasswordManagerSettings PasswordManagerSettings { get; set; }

		/// <summary>
		/// Erzeugt die Standard-Einstellungen für die <see cref="AccessControlSettings"/>
		/// </summary>
		/// <returns>Die Standard-Einstellungen für die <see cref="AccessControlSettings"/></returns>
		public static AccessControlSettings GetDefaultAccessControlSettings()
		{
			// Defaults always carry a fresh password manager settings object, so callers never see
			// null here.
			return new AccessControlSettings()
			{
				PasswordManagerSettings = new PasswordManagerSettings()
			};
		}
	}
}
