/*
 * Abstract settings for a run type, stored per art and Mandant. Subclasses implement
 * CreateParameter to copy their settings into a fresh MassenlaufParameter for one run, as the
 * BezugsZeitraum subclasses do. RegisterExtraTypes makes the concrete subclass known to the XML
 * serializer inside ServiceAnswer wrappers. It also covers plain lists, single entities and
 * container types, a wider set than MassenlaufParameter registers.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;
using Briraria.Storage;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Steuerparameter eines Massenlaufs
/// </summary>
[Table("ML_MassenlaufSteuerParameter")]
public abstract class MassenlaufSteuerParameter : IXmlSerializerExtraTypeModule
{
    /// <summary>
    /// MassenlaufArt ID
    /// </summary>
    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public string MassenlaufArtId { get; set; }

    /// <summary>
    /// Mandant ID
    /// </summary>
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// The implementations shown build a new object and set only their own fields. MassenlaufId
    /// stays 0 until the caller links the result to a run.
    /// </summary>
    public abstract MassenlaufParameter CreateParameter();

    /// <summary>
    /// GetType() yields the runtime subclass, so each derived settings type registers itself
    /// against every listed type.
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

        // Bare entity and list types are registered here as well, not only the ServiceAnswer
        // wrappers.
        register.RegisterExtraType(typeof(List<MassenlaufArt>), GetType());
        register.RegisterExtraType(typeof(List<Massenlauf>), GetType());
        register.RegisterExtraType(typeof(List<MassenlaufZeile>), GetType());
        register.RegisterExtraType(typeof(MassenlaufArt), GetType());
        register.RegisterExtraType(typeof(MassenlaufVisualData), GetType());
        register.RegisterExtraType(typeof(MassenlaufVisualData), GetType());
        register.RegisterExtraType(typeof(Massenlauf), GetType());
        register.RegisterExtraType(typeof(MassenlaufZeile), GetType());
        register.RegisterExtraType(typeof(MassenlaufQueueItem), GetType());

        // Container and container-run answers are registered too, so settings can be serialized
        // inside them.
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufContainer>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufContainerItem>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufContainerItem>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<List<MassenlaufContainerLauf>>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufContainerLauf>), GetType());
        register.RegisterExtraType(typeof(ServiceAnswer<MassenlaufVisualData>), GetType());
    }
}
