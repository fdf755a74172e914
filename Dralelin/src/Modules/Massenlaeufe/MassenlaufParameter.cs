/*
 * Abstract base for the parameters of a run. Its key is the run's own id, so each Massenlauf has
 * at most one parameter row, and subclasses add their own fields. RegisterExtraTypes tells the XML
 * serializer register that the concrete subclass may appear inside the listed ServiceAnswer
 * wrappers. Without that, a derived parameter could not be serialized through a reference typed as
 * the base.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Briraria.Storage;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Parameter für einen Massenlauf
/// </summary>
/// <remarks>
/// Massenlaufparameter können in Abhängigkeit vom Lauf sehr unterschiedlich sein.
/// </remarks>
[Table("ML_MassenlaufParameter")]
public abstract class MassenlaufParameter : IXmlSerializerExtraTypeModule
{
    /// <summary>
    /// ID
    /// </summary>
    [Key]
    [Column("Massenlauf_Id")]
    [ForeignKey("Massenlauf")]
    public int MassenlaufId { get; set; }

    /// <summary>
    /// Massenlauf points back to its parameter, so serializing this reference would loop.
    /// </summary>
    [XmlIgnore]
    public Massenlauf Massenlauf { get; set; }

    /// <summary>
    /// GetType() is the runtime subclass, so every derived parameter registers itself without
    /// overriding this method.
    /// </summary>
    public void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register)
    {
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufArt>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<Massenlauf>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufZeile>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufQueueItem>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufArt>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<Massenlauf>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufZeile>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufQueueItem>), GetType());

        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufVisualData>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufContainerLauf>), GetType());
    }
}
