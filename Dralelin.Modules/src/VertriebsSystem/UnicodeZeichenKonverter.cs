using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using MessagePack;
using Dralelin.Infrastructure;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>SEPA_EPC_Conversion_Table</c>:<br />
	/// Liste von doppelten Glyphen von Unicode-Zeichen, die im SEPA Standard nicht enthalten sind mit den entsprechenden Ersatzzeichen.</para>
	/// Implementation Type: Direct<br />
	/// Screen: Conventional, Grid or List
	/// </summary>
	[Table("SEPA_EPC_Conversion_Table")]
	[MessagePackObject(false)]
	public sealed class UnicodeZeichenKonverter : DbEntity<int>, IHasOverviewIdComparable<UnicodeZeichenKonverterOverview>
	{
		/// <summary>
		/// <para>Column <c>Zeichen_Id</c>(<c>int</c>):<br />
		/// IDENT %holds automatically computed value for the identification key</para>
		/// </summary>
		[Column("Zeichen_Id")]
		[Key(100)]
		public int ZeichenId { get; set; }

		/// <summary>
		/// <para>Column <c>Zeichen</c>(<c>nchar(1)</c>):<br />
		/// Nicht SEPA-konformes Unicode-Zeichen.</para>
		/// </summary>
		[Key(101)]
		[Briraria.Domain.Annotations.LocalizedStringLength(1)]
		public string Zeichen { get; set; }

		/// <summary>
		/// <para>Column <c>Beschreibung</c>(<c>nvarchar(60)</c>):<br />
		/// Beschreibung des Zeichens.</para>
		/// </summary>
		[Key(102)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(60)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public required string Beschreibung { get; set; }

		/// <summary>
		/// <para>Column <c>Code</c>(<c>nvarchar(10)</c>):<br />
		/// Codierung des Zeichens.</para>
		/// </summary>
		[Key(103)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(10)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public required string Code { get; set; }

		/// <summary>
		/// <para>Column <c>Ersatzzeichen</c>(<c>nvarchar(10)</c>):<br />
		/// Ersatzzeichen für das nicht SEPA-konforme Unicode-Zeichen.</para>
		/// </summary>
		[Key(104)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(10)]
		public string Ersatzzeichen { get; set; }

		/// <summary>
		/// <para>Column <c>Ersatzcode</c>(<c>nvarchar(25)</c>):<br />
		/// Ersatzzeichen-Codierung.</para>
		/// </summary>
		[Key(105)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(25)]
		public string Ersatzcode { get; set; }

		/// <summary>
		/// <para>Column <c>Ersatzzeichen2</c>(<c>nvarchar(10)</c>):<br />
		/// Zweites Ersatzzeichen für das nicht SEPA-konforme Unicode-Zeichen.</para>
		/// </summary>
		[Key(106)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(10)]
		public string Ersatzzeichen2 { get; set; }

		/// <summary>
		/// <para>Column <c>Ersatzcode2</c>(<c>nvarchar(10)</c>):<br />
		/// Zweite Ersatzzeichen-Codierung.</para>
		/// </summary>
		[Key(107)]
		[Briraria.Domain.Annotations.NoLeadingTrailingWhitespace]
		[Briraria.Domain.Annotations.LocalizedStringLength(10)]
		public string Ersatzcode2 { get; set; }

		/// <summary>
		/// Returns the ID of the entity.
		/// </summary>
		public override int GetId()
		{
			// ZeichenId is the automatically computed key. It stays 0 on an entity that has not
			// been saved, so two new rows have the same ID.
			return ZeichenId;
		}

		/// <summary>
		/// Compares the current entity to an overview entity using their IDs.
		/// </summary>
		public bool IdEquals(UnicodeZeichenKonverterOverview overview)
		{
			// Only the IDs are compared here, so a row and an overview of it match even when the
			// other columns differ. If overview is null, this throws.
			return ZeichenId == overview.ZeichenId;
		}
	}
}
