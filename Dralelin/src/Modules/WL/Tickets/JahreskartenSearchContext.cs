/*
 * Search criteria for annual passes tied to an inspection and a duty, serialized by MessagePack
 * under integer keys 0 to 5.
 */
using System;
using System.Xml.Serialization;
using Dralelin.Modules.WL.Dienstplan;
using MessagePack;

namespace Dralelin.Modules.WL.Tickets;

[MessagePackObject]
public sealed class JahreskartenSearchContext
{
    [Key(0)]
    public string? Nachname { get; set; }
    [Key(1)]
    public string? Vorname { get; set; }
    [Key(2)]
    public DateTime? Geburtsdatum { get; set; }
    [Key(3)]
    public string? KartenNummer { get; set; }
    [Key(4)]
    public required Guid KontrolleId { get; set; }
    [Key(5)]
    public required DienstKey DienstKey { get; set; }


    /// <summary>
    /// Requires a non-empty KontrolleId plus at least one criterion; a null or empty name or card
    /// number counts as absent, so a search with only Geburtsdatum set still passes.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public bool IsValid => KontrolleId != Guid.Empty &&
                           (Nachname?.Length > 0 || Vorname?.Length > 0 ||
                            Geburtsdatum != null ||
                            KartenNummer?.Length > 0);
}
