/*
 * Gathers the input for issuing a surcharge: identifiers, the person's data and optional
 * representative data, the incident, the payment method and the amounts in cents. Unlike the
 * stored surcharge, its AusgabeZeitpunkt may be null.
 */
using System;
using System.Xml.Serialization;
using Briraria.Domain.Annotations;
using MessagePack;
using Dralelin.Modules.WL.Dienstplan;
using Dralelin.WL.Haltestellen;



namespace Dralelin.Modules.WL.Mehrgebuehr;
public sealed class WLMehrgebuehrContext
{
    public required Guid MehrgebuehrId { get; set; }
    public required DienstKey DienstKey { get; set; }
    public required Guid KontrolleId { get; set; }
    public required int ErlagscheinId { get; set; }
    public DateTime? AusgabeZeitpunkt { get; set; }
    public required WlPersonendaten Personendaten { get; set; }
    public WlPersonendaten? VertreterPersonendaten { get; set; }
    public required WlVorfall VorfallDaten { get; set; }
    public required WLZahlWeg ZahlWeg { get; set; }
    public required int MehrgebuehrBetragInCent { get; set; }
    public required int BezahlterBetragInCent { get; set; }
    public int? FahrpreisInCent { get; set; }

    /// <summary>
    /// Seven-digit zero-padded slip number, so 4711 gives 0004711.
    /// </summary>
    [XmlIgnore]
    [IgnoreMember]
    public string ErlagscheinNummer => ErlagscheinId.ToString().PadLeft(7, '0');
}
