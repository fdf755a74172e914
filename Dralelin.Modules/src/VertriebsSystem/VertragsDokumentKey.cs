/*
 * Identifies a contract document by VertragKey, VertriebsBereich and a numeric DokumentId.
 */
namespace Dralelin.Modules.VertriebsSystem;

public sealed class VertragsDokumentKey
{
	public VertragKey VertragKey { get; set; }

	public VertriebsBereich VertriebsBereich { get; set; }

	public int DokumentId { get; set; }
}
