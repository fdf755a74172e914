using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.DataTransferObjects;
using Dralelin.Modules.Tarif;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem
{
    /// <summary>
    /// Fahrtbereich-Relation (auch "Fahrtstrecke" oder "Bereichsgebiet" genannt)
    /// </summary>
    [MessagePackObject(false)]
    public sealed class FahrtbereichRelation : StringCodeLongTextEntity
    {
        /// <summary>
        /// Id der Relation.
        /// </summary>
        [MessagePack.Key(100)]
        [Display(Name = "Relation Id")]
        public int RelationId { get; set; }

        /// <summary>
        /// Preisstufe des Fahrtbereichs. Die Preisstufe wird regulär über die Tarifgebiets-Ids bestimmt
        /// (siehe <see cref="TarifgebietIds"/>). Die Preisstufe wird vor allem im Falle später aufgelöster
        /// Zonen genutzt (siehe ESF00147266).
        /// </summary>
        [MessagePack.Key(101)]
        public string? Preisstufe { get; set; }

        /// <summary>
        /// Ausgabe-Preisstufe des Fahrtbereichs. Wie <see cref="Preisstufe"/>, aber wird im Kassensystem (KA-Native)
        /// genutzt.
        /// </summary>
        [MessagePack.Key(102)]
        public string? AusgabePreisstufe { get; set; }

        /// <summary>
        /// Anzeige-Preisstufe des Fahrtbereich-Relation.
        /// </summary>
        [MessagePack.Key(103)]
        public string? AnzeigePreisstufe { get; set; }

        /// <summary>
        /// Zentrales Tarifgebiet. Optional.
        /// </summary>
        [XmlIgnore]
        [IgnoreMember]
        public FahrtbereichTarifgebiet? ZentralTarifgebiet { get; set; }

        /// <summary>
        /// Tarifgebiete des Fahrtbereichs.
        /// </summary>
        [XmlIgnore]
        [IgnoreMember]
        public FahrtbereichTarifgebiet[]? Tarifgebiete { get; set; }

        /// <summary>
        /// Tarifgebiet-IDs der Tarifgebiete des Fahrtbereichs.
        /// </summary>
        [MessagePack.Key(104)]
        public int[]? TarifgebietIds { get; set; }

        /// <summary>
        /// Wird zur (xml-)Deserialisierung von <see cref="ZentralTarifgebiet"/> benötigt.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [XmlElement("ZentralTarifgebiet")]
        [Browsable(false)]
        [MessagePack.Key(105)]
        public SerializeableKeyValuePair<string, string>? SerializeableZentralTarifgebiet
        {
            // Code is read with the null-forgiving operator, so a central area whose Code is null
            // produces a pair with a null key. With no central area the result is null.
            get => ZentralTarifgebiet is not null
                       ? SerializeableKeyValuePair.Create(ZentralTarifgebiet.Code!, ZentralTarifgebiet.Description)
                       : default;
            // Only Code and Description survive this round trip. GebietId and
            // UebergeordnetesTarifgebietId of the rebuilt area stay 0 and null, and a null value
            // clears ZentralTarifgebiet.
            set => ZentralTarifgebiet = value is not null
                                            ? new FahrtbereichTarifgebiet
                                              {
                                                  Code = value.Key,
                                                  Description = value.Value,
                                              }
                                            : null;
        }

        /// <summary>
        /// Tarifart
        /// </summary>
        [MessagePack.Key(106)]
        public TarifTyp TarifTyp { get; set; }
        
        /// <summary>
        /// Fahrtbereich relation valid until date.
        /// </summary>
        [MessagePack.Key(107)]
        public DateTime? GueltigBis { get; set; }
        
        /// <summary>
        /// Sort order
        /// </summary>
        [MessagePack.Key(108)]
        public int SortOrder { get; set; }

        /// <summary>
        /// Deep clone method
        /// </summary>
        /// <returns>The cloned object</returns>
        public FahrtbereichRelation DeepClone() => new()
                                                   {
                                                       Code = Code,
                                                       Description = Description,
                                                       RelationId = RelationId,
                                                       Preisstufe = Preisstufe,
                                                       AusgabePreisstufe = AusgabePreisstufe,
                                                       AnzeigePreisstufe = AnzeigePreisstufe,
                                                       ZentralTarifgebiet = ZentralTarifgebiet?.DeepClone(),
                                                       Tarifgebiete = Tarifgebiete?.Select(tarifgebiet => tarifgebiet.DeepClone()).ToArray(),
                                                       TarifgebietIds = TarifgebietIds,
                                                       TarifTyp = TarifTyp,
                                                       GueltigBis = GueltigBis,
                                                       SortOrder = SortOrder
                                                   };
    }

    /// <summary>
    /// Fahrtbereich Relation je Tarifart (Modul)
    /// </summary>
    [MessagePackObject(false)]
    public sealed class FahrtbereichRelationTarifart
    {
        /// <summary>
        /// Tarifart
        /// </summary>
        [MessagePack.Key(0)]
        public TarifTyp Type { get; set; }

        /// <summary>
        /// Fahrtbereiche
        /// </summary>
        [MessagePack.Key(1)]
        public FahrtbereichRelation[]? Fahrtbereiche { get; set; }
    }
}
