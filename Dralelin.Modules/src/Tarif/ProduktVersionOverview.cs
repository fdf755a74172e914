/*
 * Summary of a product version with selector, name, code, product numbers and two main-time price
 * parts. GetId and SetId key it by ProduktId.
 */
using System.Runtime.Serialization;
using MessagePack;

namespace Dralelin.Modules.Tarif;

[MessagePackObject]
[DataContract]
public sealed class ProduktVersionOverview : DbEntity<int>
{
    /// <summary>
    /// MessagePack keys start at 100 and the data contract order starts at 1. Both numberings must
    /// stay fixed, because serialized data matches fields by them.
    /// </summary>
    [Key(100)]
    [DataMember(Order = 1)]
    public int ProduktId { get; set; }

    [Key(101)]
    [DataMember(Order = 2)]
    public string Selektor { get; set; }
    
    [Key(102)]
    [DataMember(Order = 3)]
    public string Bezeichnung { get; set; }
    
    [Key(103)]
    [DataMember(Order = 4)]
    public int Kode { get; set; }
    
    [Key(104)]
    [DataMember(Order = 5)]
    public int KaProduktNummer { get; set; }
    
    [Key(105)]
    [DataMember(Order = 6)]
    public int KaVerkaufsProduktNummer { get; set; }
    
    [Key(106)]
    [DataMember(Order = 7)]
    public int TarifProduktNummer { get; set; }
    
    [Key(107)]
    [DataMember(Order = 8)]
    public int PreisHauptzeitTeil1Neu { get; set; }
    
    [Key(108)]
    [DataMember(Order = 9)]
    public int PreisHauptzeitTeil1Alt { get; set; }

    public override int GetId()
    {
        return ProduktId;
    }
    
    public override void SetId(int id)
    {
        ProduktId = id;
    }
}
