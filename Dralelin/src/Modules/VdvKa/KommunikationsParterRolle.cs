using Briraria;
using System.Xml.Serialization;

namespace Dralelin.Modules.VdvKa
{
	/// <summary>
	/// Kommunikationspartner-Rolle.
	/// </summary>
	public enum KommunikationsParterRolle
	{
		/// <summary>
		/// Nicht festgelegt
		/// </summary>
		[XmlEnum("0")]
		Unbekannt = 0,

		/// <summary>
		/// Kompakt-Verbund-Partner
		/// </summary>
		[XmlEnum("1")]
		KVP = 1,

		/// <summary>
		/// Datenlager
		/// </summary>
		[XmlEnum("2")]
		DL = 2,

		/// <summary>
		///  Personalisierungsverantwortlicher
		/// </summary>
		[XmlEnum("3")]
		PV = 3,

		/// <summary>
		/// Antrag-Handler
		/// </summary>
		[XmlEnum("4")]
		AH = 4,			

		/// <summary>
		/// Kontenservice
		/// </summary>
		[XmlEnum("5")]
		KOSES = 5,			

		/// <summary>
		/// Zeitraumberechtigungen-Verwalter
		/// </summary>
		[XmlEnum("254")]
		ZVM = 254		
	}	
}
