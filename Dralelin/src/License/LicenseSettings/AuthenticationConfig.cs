using System.Xml.Serialization;

namespace Dralelin.License.LicenseSettings
{
	using Dralelin.Infrastructure.Authentication;
	using Dralelin.License.PasswordPolicies;

	/// <summary>
	/// Configuration for authentication
	/// </summary>
	public sealed class AuthenticationConfig
	{
		/// <summary>
		/// Gets or sets the type of authentication to use
		/// </summary>
		public AuthenticationType AuthenticationType { get; set; }
		/// <summary>
		/// Ob wir den Benutzer aufgrund falscher Eingabe beim einloggen sperren sollen oder nicht
		/// </summary>
		/// <remarks>0 - wird nicht geprüft; > 0 - wird geprüft und der Account wird bei Überschreitung der Anzahl gesperrt</remarks>
		public int SperreBenutzerNachAnzahlFalscheAnmeldungen { get; set; }

		/// <summary>
		/// Gets or sets the password policy; it is not xml serialized.
		/// </summary>
		[XmlIgnore]
		public IPasswordPolicy PasswordPolicy { get; set; } = new DefaultPasswordPolicy();

		/// <summary>
		/// Ob wir aufgrund der vorhandenen Permission/APIRole den Menüpunkte Zugriff überschreiben wollen
		/// </summary>
		public bool CheckApiBerechtigung { get; set; }

		/// <summary>
		/// Ob das VU einem MT zugewiesen werden soll/muss
		/// </summary>
		public bool MTZuVUZuweisen { get; set; }
		/// <summary>
		/// Ob externe Benutzer beim Anmelden Benutzer mit JAHA verwenden sollen
		/// </summary>
		public bool AllowExternalJahaUser { get; set; }
	} // AuthenticationConfig
}
