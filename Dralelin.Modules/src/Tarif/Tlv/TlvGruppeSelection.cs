/*
 * Data-contract selection item for a TLV group. ToString returns Bezeichnung, which may be null.
 */
using System.Runtime.Serialization;

namespace Dralelin.Modules.Tarif.Tlv;

[DataContract]
public sealed class TlvGruppeSelection
{
    [DataMember(Order = 1)]
    public int TlvGruppeId { get; set; }

    [DataMember(Order = 2)]
    public string? Bezeichnung { get; set; }

	public override string? ToString()
	{
		return Bezeichnung;
	}
}
