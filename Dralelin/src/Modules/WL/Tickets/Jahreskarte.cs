/*
 * Annual pass holder data with name, birth date, card number and kind, validity end and address.
 * It is serialized by MessagePack under integer keys 1 to 9, and those numbers fix each member's
 * position in the serialized array, so they must stay stable.
 */
using Dralelin.Modules.Vkp;
using MessagePack;
using System;

namespace Dralelin.Modules.WL.Tickets;

[MessagePackObject]
public sealed class Jahreskarte
{
    [Key(1)]
    public string? Anrede { get; set; }

    [Key(2)]
    public string? Titel { get; set; }

    [Key(3)]
    public required string Nachname { get; set; }

    [Key(4)]
    public required string Vorname { get; set; }

    [Key(5)]
    public DateTime Geburtsdatum { get; set; }

    [Key(6)]
    public required string Kartennummer { get; set; }

    [Key(7)]
    public required string Jahreskartenart { get; set; }

    [Key(8)]
    public DateTime GueltigBis { get; set; }

    [Key(9)]
    public required Adresse Adresse { get; set; }
}
