/*
 * Table mappings for Massenlauf containers, their items, container runs and run items. A
 * MassenlaufContainer holds settings plus ContainerItems, each carrying an Index and a
 * ContainerDelay. A MassenlaufContainerLauf records one execution with its own retry, delay, error
 * and EinzelStorno fields. It links to its container and, optionally, to a storno run. It owns
 * ContainerLaufItems, each of which refers to a Massenlauf.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Massenlaeufe;

[Table("ML_Container")]
public class MassenlaufContainer
{
    /// <summary>
    /// Required string key, limited by its column type to 20 characters.
    /// </summary>
    [Key]
    [LocalizedRequired]
    [Column("MassenlaufContainer_Id", TypeName = "varchar(20)")]
    public string ContainerIdValue { get; set; }

    /// <summary>
    /// Second key property, which the database generates as an identity; on a new instance it is
    /// null.
    /// </summary>
    [Key]
    [Column("MassenlaufContainer_IdKey")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int? ContainerId { get; set; }

    /// <summary>
    /// Name and Beschreibung are capped at 50 and 500 characters by their length attributes.
    /// </summary>
    [LocalizedStringLength(50)]
    public string Name { get; set; }

    [LocalizedStringLength(500)]
    public string Beschreibung { get; set; }

    public bool Aktiv { get; set; }

    public bool Deleted { get; set; }

    [Column("VisualData_Id")]
    public int? VisualDataId { get; set; }

    public bool EinzelStornoAllowed { get; set; }

    /// <summary>
    /// MassenlaufContainerLauf has its own AllowedRetries, RetryDelayInSeconds, ContinuneOnError
    /// and EinzelStornoAllowed, so these container values are not the only place a run's settings
    /// live.
    /// </summary>
    public int RetryCount { get; set; }

    public int RetryDelayInSeconds { get; set; }

    public bool ContinuneOnError { get; set; }

    public MassenlaufVisualData VisualData { get; set; }

    public List<MassenlaufContainerItem> ContainerItems { get; set; }
}

[Table("ML_ContainerItem")]
public class MassenlaufContainerItem
{
    [Key]
    [Column("MassenlaufContainerItem_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int? ContainerItemId { get; set; }

    [Column("MassenlaufContainer_Id")]
    public int? ContainerId { get; set; }

    public MassenlaufContainer MassenlaufContainer { get; set; }

    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public string MassenlaufArtId { get; set; }

    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public MassenlaufArt MassenlaufArt { get; set; }

    public int Index { get; set; }

    public int ContainerDelay { get; set; }
}

[Table("ML_ContainerLauf")]
public class MassenlaufContainerLauf
{
    [Key]
    [Column("MassenlaufContainerLauf_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int ContainerLaufId { get; set; }

    /// <summary>
    /// Nullable, so a run can be stored without a container link.
    /// </summary>
    [Column("MassenlaufContainer_Id")]
    public int? ContainerId { get; set; }

    /// <summary>
    /// The start of the execution range is required; the end date is nullable and may stay unset.
    /// </summary>
    [LocalizedRequired]
    public DateTime DurchfuehrungsBereichStartDatum { get; set; }

    public DateTime? DurchfuehrungsBereichEndDatum { get; set; }

    /// <summary>
    /// Two independent flags: one says this run is storniert, the other that it is itself a storno
    /// run.
    /// </summary>
    public bool IstStorniert { get; set; }

    public bool IstStornoLauf { get; set; }

    /// <summary>
    /// Foreign key into this same table, tied to StornoContainerLauf by the ForeignKey attribute;
    /// it is null when no storno run is linked.
    /// </summary>
    [Column("MassenlaufContainerStornoLauf_Id")]
    [ForeignKey(nameof(StornoContainerLauf))]
    public int? StornoContainerLaufId { get; set; }

    /// <summary>
    /// Left out of XML serialization, so serialized output carries only StornoContainerLaufId and
    /// the serializer does not follow the run-to-run reference.
    /// </summary>
    [XmlIgnore]
    public MassenlaufContainerLauf StornoContainerLauf { get; set; }

    public int Retries { get; set; }

    public bool EinzelStornoAllowed { get; set; }

    public int AllowedRetries { get; set; }

    public int RetryDelayInSeconds { get; set; }

    public bool ContinuneOnError { get; set; }
    
    /// <summary>
    /// Status text, capped at 2000 characters by its length attribute.
    /// </summary>
    [LocalizedStringLength(2000)]
    public string ContainerLaufStatusInfo { get; set; }

    public MassenlaufContainer MassenlaufContainer { get; set; }

    public List<MassenlaufContainerLaufItem> ContainerLaufItems { get; set; }
}

[Table("ML_ContainerLauf_Item")]
public class MassenlaufContainerLaufItem
{
    [Key]
    [Column("MassenlaufContainerLaufItem_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int ContainerLaufItemId { get; set; }

    [Column("MassenlaufContainerLauf_Id")]
    public int ContainerLaufId { get; set; }

    public MassenlaufContainerLauf MassenlaufContainerLauf { get; set; }

    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    [Column("Massenlauf_Id")]
    public int MassenlaufId { get; set; }

    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public Massenlauf Massenlauf { get; set; }
}
