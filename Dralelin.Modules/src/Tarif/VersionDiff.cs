/*
 * Describes how a tariff version's products differ from another version: added, deleted and
 * changed product overviews. The arrays start empty, so a fresh diff reports no changes instead of
 * null.
 */
using System;
using System.Runtime.Serialization;
using MessagePack;

namespace Dralelin.Modules.Tarif;

[MessagePackObject]
[DataContract]
public sealed class VersionDiff
{
	[Key(0)]
	[DataMember(Order = 1)]
	public int VersionId { get; set; }

	/// <summary>
	/// Null means no prior version id is set.
	/// </summary>
	[Key(1)]
	[DataMember(Order = 2)]
	public int? PriorVersionId { get; set; }

	[Key(2)]
	[DataMember(Order = 3)]
	public ProduktVersionOverview[] NewProdukte { get; set; } = Array.Empty<ProduktVersionOverview>();

	[Key(3)]
	[DataMember(Order = 4)]
	public ProduktVersionOverview[] DeletedProdukte { get; set; } = Array.Empty<ProduktVersionOverview>();

	[Key(4)]
	[DataMember(Order = 5)]
	public ProduktVersionOverview[] ChangedProdukte { get; set; } = Array.Empty<ProduktVersionOverview>();
}
