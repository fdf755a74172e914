/*
 * Describes an incident: passenger location id, reason id, up to three complaint reasons, ticket
 * and card details, behaviour id, comment, stop location and optional police data, serialized by
 * member name.
 */
using System;
using Dralelin.WL.Haltestellen;
using MessagePack;

namespace Dralelin.Modules.WL.Mehrgebuehr;

[MessagePackObject(true)]
public class WlVorfall
{
    /// <summary>
    /// This is a public field rather than a property, and MessagePack with member-name keys
    /// serializes it as well.
    /// </summary>
    public required string FahrgastStandortId;
    public required int VorfallGrundId { get; set; }
    public string? VorfallBeanstandungsgrund1 { get; set; }
    public string? VorfallBeanstandungsgrund2 { get; set; }
    public string? VorfallBeanstandungsgrund3 { get; set; }
    public string? VorfallFahrausweisId { get; set; }
    public string? VorfallKartennummer { get; set; }

    public string? VorfallVerhaltenId { get; set; }

    public string? VorfallKommentar { get; set; }
    public DateTime? VorfallKarteGueltigBis { get; set; }
    public required WlHaltestellenStandort VorfallStandort { get; set; }
    public WlPolizeiVorfallDaten? PolizeiDaten { get; set; }
}
