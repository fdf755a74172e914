using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>VTS_VertragsArt_SepaVerwendungszweck</c>:<br />
	/// Verwendungszweck je Vertragsart.</para>
	/// Implementation Type: Direct<br />
	/// Onlineservice: Berufungsliste<br />
	/// Screen: Multilanguage, All in One Tab Screen
	/// </summary>
	[MessagePackObject(true)]
	[Table("VTS_VertragsArt_SepaVerwendungszweck")]
	public sealed class SepaVerwendungsZweck : DbEntity<int>
	{
		/// <summary>
		/// <para>Column <c>SepaVerwendungszweck_Id</c>(<c>int</c>):<br />
		/// </para>
		/// </summary>
		[Column("SepaVerwendungszweck_Id")]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public int SepaVerwendungsZweckId { get; set; }

		/// <summary>
		/// <para>Column <c>VertragsArt_Id</c>(<c>nvarchar(4)</c>):<br />
		/// Eindeutige Vertragsart.<br />
		/// Foreign key: <c>FK_VTS_VertragsArt_SepaVerwendungszweck_VertragsArt</c>: Vertragsart.[VertragsArt_Id]<br />
		/// Parent foreign key: <c>FK_VTS_VertragsArt_Model</c>: Vertragsart.[VertragsArt_Id]</para>
		/// Multilanguage:<br />
		/// - Databasefilteroperator: <c>=</c>
		/// </summary>
		[Column("VertragsArt_Id")]
		[Briraria.Domain.Annotations.LocalizedStringLength(4)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public string VertragsArtId { get; set; } = string.Empty;

		/// <summary>
		/// This navigation property is for internal use only!
		/// </summary>
		/// <remarks>Foreign key: <c>FK_VTS_VertragsArt_SepaVerwendungszweck_VertragsArt</c>:</remarks>
		[NotMapped]
		[ForeignKey(nameof(VertragsArtId))]
		public required VertragsArt VertragsArt { get; set; }

		/// <summary>
		/// <para>Column <c>Text</c>(<c>nvarchar(140)</c>):<br />
		/// Verwendungszweck.</para>
		/// Multilanguage:<br />
		/// - Databasefilteroperator: <c>=</c>
		/// </summary>
		[Briraria.Domain.Annotations.LocalizedStringLength(140)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public string Text { get; set; } = string.Empty;

		/// <summary>
		/// <para>Column <c>FreigabeVerfahren_Id</c>(<c>nchar(1)</c>):<br />
		/// FV-67 Einzug Veröffentlichung nur an Mitglieder</para>
		/// </summary>
		[Column("FreigabeVerfahren_Id")]
		public string FreigabeVerfahrenId { get; set; }

		/// <summary>
		/// <para>Column <c>Mandant_Id</c>(<c>int</c>):<br />
		/// Organizational Unit</para>
		/// </summary>
		[Column("Mandant_Id")]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public int MandantId { get; set; }

		/// <summary>
		/// <para>Column <c>BuchungsKreis_Id</c>(<c>int</c>):<br />
		/// Organizational Subunit</para>
		/// </summary>
		[Column("BuchungsKreis_Id")]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public int BuchungsKreisId { get; set; }

		/// <summary>
		/// <para>Column <c>GueltigAb</c>(<c>datetime</c>):<br />
		/// Beginning of validity of this text element.</para>
		/// </summary>
		public DateTime? GueltigAb { get; set; }

		/// <summary>
		/// <para>Column <c>GueltigBis</c>(<c>datetime</c>):<br />
		/// End of validity of this text element: a null value indicates infinite validity.</para>
		/// </summary>
		public DateTime? GueltigBis { get; set; }

		/// <summary>
		/// Returns whether the current element is valid.
		/// </summary>
		/// <remarks>
		///      Texts exist only during their validity period. A null value in the GueltigAb field equates to 
		///      „text began at the start of time“; a null value in the GueltigBis field equates to „text runs forever“.
		/// </remarks>
		public bool IsValidToday()
		{
		    // Both bounds compare dates only, so the time of day is dropped and a text is still
		    // valid for the whole of its last day. For example, GueltigAb 10.03. 14:00 counts from
		    // the start of 10.03., and GueltigBis 31.03. 08:00 still counts on 31.03. in the
		    // evening. Today is read twice, so a call that runs across midnight can test each
		    // bound against a different day. A null bound never limits the range, so both bounds
		    // null means valid on every day. If GueltigAb is later than GueltigBis, the result is
		    // always false.
		    return ( ! GueltigAb.HasValue || GueltigAb.Value.Date <= DateTime.Today.Date )
		           && ( ! GueltigBis.HasValue || GueltigBis.Value.Date >= DateTime.Today.Date || ! GueltigBis.HasValue );
		}

		/// <summary>
		///     Returns the ID of the entity.
		/// </summary>
		public override int GetId()
		{
			// The key of this entity is the single column SepaVerwendungszweck_Id. Mandant and
			// Buchungskreis are stored on the row but take no part in the ID.
			return SepaVerwendungsZweckId;
		}
	}
}
