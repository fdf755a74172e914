using System.ComponentModel;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>SEPA_EPC_Conversion_Table</c>:<br />
	/// Liste von doppelten Glyphen von Unicode-Zeichen, die im SEPA Standard nicht enthalten sind mit den entsprechenden Ersatzzeichen.</para>
	/// Implementation Type: Direct<br />
	/// Screen: Conventional, Grid or List
	/// </summary>
	public sealed class UnicodeZeichenKonverterOverview : DbEntity
	{
		/// <inheritdoc cref="UnicodeZeichenKonverter.ZeichenId"/>
		[Display(AutoGenerateField = false)]
		public int ZeichenId { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Zeichen"/>
		public string Zeichen { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Beschreibung"/>
		public required string Beschreibung { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Code"/>
		public required string Code { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Ersatzzeichen"/>
		public string Ersatzzeichen { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Ersatzcode"/>
		public string Ersatzcode { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Ersatzzeichen2"/>
		[DisplayName("Ersatzzeichen 2")]
		public string Ersatzzeichen2 { get; set; }

		/// <inheritdoc cref="UnicodeZeichenKonverter.Ersatzcode2"/>
		[DisplayName("Ersatzcode 2")]
		public string Ersatzcode2 { get; set; }
	}
}
