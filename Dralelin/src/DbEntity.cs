namespace Dralelin;

using Dralelin.Infrastructure.Database;
using Briraria;
using Briraria.Diagnostics;
using MessagePack;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using KeyAttribute = MessagePack.KeyAttribute;

/// <summary>
/// Keys 0 and 1 are taken here; derived entities start their own keys higher so the serialized
/// layout stays stable.
/// </summary>
[MessagePackObject]
public abstract class DbEntity
{
	[Key(0)]
	[Timestamp]
	[Browsable(false)]
	public virtual byte[] RV { get; set; }  // korrespondiert zu SQL ROWVERSION -> nicht wahlfrei belegbar

	[Key(1)]
	[Display(AutoGenerateField = false)]
	[NotMapped]
	public DmlAction DbOperation { get; set; }

	/// <summary>
	/// A new entity starts with an 8-byte zero row version and is marked for update, so callers
	/// must call SetForInsert before storing a new row.
	/// </summary>
	protected DbEntity()
	{ 
		RV = new byte[8];
		DbOperation = DmlAction.Update;
	}

	#region public functions

	public bool IsForInsert() => DbOperation == DmlAction.Insert;
	public bool IsForUpdate() => DbOperation == DmlAction.Update;

		public bool IsForDelete() => DbOperation == DmlAction.Delete;
		public void SetForInsert() => DbOperation = DmlAction.Insert;
		public void SetForUpdate() => DbOperation = DmlAction.Update;
		public void SetForDelete() => DbOperation = DmlAction.Delete;
		public void SetForIgnore() => DbOperation = DmlAction.None;

		/// <summary>
		/// Converts the 8-byte row version to and from hex text so it can travel in text form and
		/// be written back unchanged.
		/// </summary>
		public string GetRowversionAsString() => Hex.ByteArrayToString(this.RV);
		public void SetRowversionAsString(string hexRV) => this.RV = Hex.StringToByteArray(hexRV);

		public override string ToString() => this.GetType().Name;
	#endregion public functions
}

public abstract class DbEntity<TId>:DbEntity
{
	/// <summary>
	/// The entity's identity; entities without a single id column do not override it.
	/// </summary>
	public virtual TId GetId() => throw new NotSupportedException();

	/// <summary>
	/// Sets the identity, e.g. after the database assigned it; only entities with a settable id override it.
	/// </summary>
	public virtual void SetId(TId id) => throw new NotSupportedException();
}
