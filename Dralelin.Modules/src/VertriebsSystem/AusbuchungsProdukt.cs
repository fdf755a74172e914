using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Identifies a product to be removed, by its selector, together with the operation it belongs to.
/// </summary>
[MessagePackObject]
public sealed class AusbuchungsProdukt
{
	/// <summary>
	/// Der Produkt-Selektor des zu löschenden Produktes.
	/// </summary>
	[Key(0)]
	public string ProduktSelektor { get; set; }

	[Key(1)]
	public string VorgangId { get; set; }
}
