/*
 * Identity document data of a person: a required document kind id and scan flag, plus optional
 * issuer, number, issue date and OhneAusweisDatenquelle.
 */
using System;
using MessagePack;

namespace Dralelin.Modules.WL.Mehrgebuehr;

[MessagePackObject(true)]
public class WlVorfallAusweis
{
    public required string AusweisArtId { get; set; }
    public string? AusweisAussteller { get; set; }
    public string? AusweisNummer { get; set; }
    public DateTime? AusweisAustellungsDatum { get; set; }
    public string? OhneAusweisDatenquelle { get; set; }
    public required bool AusweisScanDurchgefuehrt { get; set; }
}
