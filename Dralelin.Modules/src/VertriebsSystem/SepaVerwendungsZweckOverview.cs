using System.ComponentModel;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>VTS_VertragsArt_SepaVerwendungszweck</c>:<br />
	/// Verwendungszweck je Vertragsart.</para>
	/// Implementation Type: Direct<br />
	/// Onlineservice: Berufungsliste<br />
	/// Screen: Multilanguage, All in One Tab Screen
	/// </summary>
	public sealed class SepaVerwendungsZweckOverview : DbEntity
	{
		/// <inheritdoc cref="SepaVerwendungsZweck.SepaVerwendungsZweckId"/>
		[DisplayName("Id")]
		public int SepaVerwendungsZweckId { get; set; }

		/// <inheritdoc cref="SepaVerwendungsZweck.VertragsArtId"/>
		[DisplayName("Vertragsart Id")]
		public string VertragsArtId { get; set; } = string.Empty;

		/// <inheritdoc cref="SepaVerwendungsZweck.Text"/>
		public string Text { get; set; } = string.Empty;

		/// <inheritdoc cref="SepaVerwendungsZweck.FreigabeVerfahrenId"/>
		[DisplayName("Freigabeverfahren Id")]
		public string FreigabeVerfahrenId { get; set; }
	}
}
