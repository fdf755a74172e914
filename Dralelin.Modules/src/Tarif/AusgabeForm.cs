/*
 * Maps one issue form of a product version: personalization type, optional TLV group, online
 * availability and minimum lead days. GetId and SetId work on AusgabeFormId.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Dralelin.Modules.Tarif.Tlv;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.Tarif;

[Table("TM_AusgabeForm")]
[MessagePackObject(true)]
[DataContract]
public sealed class AusgabeForm : DbEntity<int>
{
    [DataMember(Order = 1)]
    public int AusgabeFormId { get; set; }
    [DataMember(Order = 2)]
    public int VersionId { get; set; }
    [DataMember(Order = 3)]
    public int ProduktId { get; set; }
    [DataMember(Order = 4)]
    public ProduktPersonalisierungsTyp PersonalisierungsTyp { get; set; }
    [DataMember(Order = 5)]
    public int? TlvGruppeId { get; set; }
    [DataMember(Order = 6)]
    public bool OnlineVerfuegbar { get; set; }
    [DataMember(Order = 7)]
    public string OnlineBeschreibung { get; set; }
    [DataMember(Order = 8)]
    public int MinTageVorBestellung { get; set; }
    
    /// <summary>
    /// Not stored in the table, but still serialized as data member 9.
    /// </summary>
    [NotMapped]
    [DataMember(Order = 9)]
    public List<TlvGruppeSelection> TlvGruppeSelections { get; set; }
    
    public override int GetId()
    {
        return AusgabeFormId;
    }

    public override void SetId(int id)
    {
        AusgabeFormId = id;
    }

    /// <summary>
    /// Returns OnlineBeschreibung when it has text, otherwise the long text of
    /// PersonalisierungsTyp. A description made only of whitespace still wins, because only null
    /// and empty fall back.
    /// </summary>
    public string GetDescription()
    {
        return string.IsNullOrEmpty(OnlineBeschreibung) ? 
            Enum<ProduktPersonalisierungsTyp>.GetLongText(PersonalisierungsTyp) : 
            OnlineBeschreibung;
    }
}
