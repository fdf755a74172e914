using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using MessagePack;
using Dralelin.Infrastructure;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem
{
	/// <summary>
	/// <para>Table <c>VTS_Titel</c>:<br />
	/// Titel</para>
	/// Implementation Type: Direct<br />
	/// Screen: Multilanguage, All in One Tab Screen
	/// </summary>
	[MessagePackObject(false)]
	[Table("VTS_Titel")]
	public sealed class Titel : StringCodeLongTextDbEntity, ICloneable<Titel>, ICloneable
	{
		/// <summary>
		/// <para>Column <c>Titel_Id</c>(<c>nvarchar(4)</c>):<br />
		/// </para>
		/// Multilanguage:<br />
		/// - Databasefilteroperator: <c>=</c>
		/// </summary>
		[Column("Titel_Id")]
		[Key(100)]
		[Briraria.Domain.Annotations.LocalizedStringLength(4, MinimumLength = 1)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public string TitelId { get; set; } = string.Empty;

		/// <summary>
		/// <para>Column <c>Mandant_Id</c>(<c>int</c>):<br />
		/// </para>
		/// </summary>
		[Column("Mandant_Id")]
		[Key(101)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public int MandantId { get; set; }

		/// <summary>
		/// <para>Column <c>Bezeichnung</c>(<c>nvarchar(50)</c>):<br />
		/// Bezeichnung.</para>
		/// Multilanguage:<br />
		/// - Databasefilteroperator: <c>=</c>
		/// </summary>
		[Key(103)]
		[Briraria.Domain.Annotations.LocalizedStringLength(50, MinimumLength = 2)]
		[Briraria.Domain.Annotations.LocalizedRequired]
		public string Bezeichnung { get; set; } = string.Empty;

		/// <summary>
		/// <para>Code of the entity; maps to <see cref="TitelId"/>.</para>
		/// </summary>
		[NotMapped]
		[IgnoreMember]
		public override string Code
		{
			// Code and TitelId share one backing value, so setting either changes both.
			get { return TitelId; }
			set { TitelId = value; }
		}

		/// <summary>
		/// <para>Description of the entity; maps to <see cref="Bezeichnung"/>.</para>
		/// </summary>
		[NotMapped]
		[IgnoreMember]
		public override string Description
		{
			// Description and Bezeichnung share one value in the same way, so only the mapped
			// properties are written to the table and the MessagePack stream.
			get { return Bezeichnung; }
			set { Bezeichnung = value; }
		}

		/// <summary>
		/// Return a clone of this entity.
		/// </summary>
		public Titel Clone()
		{
			// Code and Description are set after TitelId and Bezeichnung, but they write to those
			// same properties again with the same values. The copy is shallow, and it is complete
			// only for the three properties assigned here.
			return new Titel
				   {
					   TitelId = TitelId,
					   MandantId = MandantId,
					   Bezeichnung = Bezeichnung,
					   Code = Code,
					   Description = Description
				   };
		}

		/// <summary>
		/// Returns the ID of the entity.
		/// </summary>
		public override string GetId()
		{
			return TitelId;
		}

		/// <summary>
		/// The explicit implementation gives untyped callers the same copy as the typed Clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
