using System.ComponentModel;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>VTS_Titel</c>:<br />
	/// Titel</para>
	/// Implementation Type: Direct<br />
	/// Screen: Multilanguage, All in One Tab Screen
	/// </summary>
	public sealed class TitelOverview : DbEntity
	{
		/// <inheritdoc cref="Titel.TitelId"/>
		[DisplayName("Id")]
		public string TitelId { get; set; } = string.Empty;

		/// <inheritdoc cref="Titel.Bezeichnung"/>
		public string Bezeichnung { get; set; } = string.Empty;
	}
}
