/*
 * Describes the person involved in an incident: name, birth date or age, hair colour id, height,
 * sex, optional address and identity document, and representative fields. GeschlechtCode and
 * GeschlechtText are derived from Geschlecht and left out of serialization.
 */
using System;
using Dralelin.WL.Stammdaten;
using Briraria;
using MessagePack;
using System.Xml.Serialization;

namespace Dralelin.Modules.WL.Mehrgebuehr;

[MessagePackObject(true)]
public class WlPersonendaten
{
    public string? Titel { get; set; }
    public string? Nachname { get; set; }
    public string? Vorname { get; set; }
    public string? Kennzeichen { get; set; }

    public DateTime? GeburtsDatum { get; set; }

    public int? PersonenAlter { get; set; }
    public required string HaarfarbeId { get; set; }
    public required int Groesse { get; set; }

    public required WlGeschlecht Geschlecht { get; set; }

    [IgnoreMember]
    [XmlIgnore]
    public string GeschlechtCode => Enum<WlGeschlecht>.GetCode(Geschlecht);

    [IgnoreMember]
    [XmlIgnore]
    public string? GeschlechtText => Enum<WlGeschlecht>.GetLongText(Geschlecht);

    public WlAdresse? AdressDaten { get; set; }

    public WlVorfallAusweis? AusweisDaten { get; set; }

    public bool? VetreterAnwesend { get; set; }

    public string? VertreterRolleId { get; set; }

    /// <summary>
    /// Requires a non-empty hair colour id, a height above zero and at least one of birth date or
    /// age; names and address are not checked, so a height of 0 alone makes the data invalid.
    /// </summary>
    public bool IsValid()
    {
        return !string.IsNullOrEmpty(HaarfarbeId) && Groesse > 0 && (GeburtsDatum.HasValue || PersonenAlter.HasValue);
    }
}
