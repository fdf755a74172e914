/*
 * Table mapping for one line of a Massenlauf. Its Zeilen-Nr., Status and Status-Nachricht are data
 * grid columns numbered 1, 2 and 3. GetMaxTierStatus merges two statuses using the order in
 * DefaultStatusHierarchy. RegisterExtraTypes registers the ServiceAnswer wrappers of the
 * Massenlauf types with the XML serializer's extra-type register.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Dralelin.Infrastructure.DynamicGrid;
using Briraria.Domain.Annotations;
using Briraria.Storage;

namespace Dralelin.Modules.Massenlaeufe;

[Table("ML_MassenlaufZeile")]
public class MassenlaufZeile : IXmlSerializerExtraTypeModule
{
    [Key]
    [Column("MassenlaufZeile_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int MassenlaufZeileId { get; set; }

    [LocalizedRequired]
    [DataGridColumn("Status", 2)]
    public MassenlaufZeileStatus Status { get; set; }

    [Column("Massenlauf_Id")]
    [ForeignKey(nameof(Massenlauf))]
    public int MassenlaufId { get; set; }

    [XmlIgnore]
    public Massenlauf Massenlauf { get; set; }

    [DataGridColumn("Zeilen-Nr.", 1)]
    public int Laufnummer { get; set; }

    [DataGridColumn("Status-Nachricht", 3)]
    public string StatusMessage { get; set; }

    /// <summary>
    /// True whenever ExceptionText holds any characters.
    /// </summary>
    public bool HasException => !string.IsNullOrEmpty(ExceptionText);

    public string ExceptionText { get; set; }

    public string StackTrace { get; set; }

    public virtual MassenlaufZeileStatus GetMaxTierStatus(MassenlaufZeileStatus otherStatus)
    {
        // Takes the lower of the two statuses' positions in DefaultStatusHierarchy, so the one
        // listed first wins: Warnung with Erfolgreich gives min(1, 3) = 1, which is Warnung. A
        // status not in the array has IndexOf -1, and indexing with -1 throws.
        var index = Math.Min(Array.IndexOf(DefaultStatusHierarchy, Status), Array.IndexOf(DefaultStatusHierarchy, otherStatus));

        return DefaultStatusHierarchy[index];
    }

    /// <summary>
    /// Builds a new array on every read. Being virtual, it lets a subclass change the order
    /// GetMaxTierStatus uses. NotMapped and XmlIgnore keep it out of the table and out of XML.
    /// </summary>
    [XmlIgnore]
    [NotMapped]
    public virtual MassenlaufZeileStatus[] DefaultStatusHierarchy =>
    [
        MassenlaufZeileStatus.Fehlerhaft,
        MassenlaufZeileStatus.Warnung,
        MassenlaufZeileStatus.Info,
        MassenlaufZeileStatus.Erfolgreich
    ];
    
    public override string ToString()
    {
        return $"{Laufnummer} {Status} {ExceptionText}";
    }

    public virtual void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
        // Each ServiceAnswer type is paired with this.GetType(), so a subclass registers under its
        // own runtime type.
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufArt>>), this.GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<Massenlauf>>), this.GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufZeile>>), this.GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufArt>), this.GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<Massenlauf>), this.GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufZeile>), this.GetType());
    }
}
