using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Briraria.Domain.Annotations;

#nullable disable

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Massenlauf
/// </summary>
[Table("ML_Massenlauf")]
public sealed class Massenlauf
{
    /// <summary>
    /// ID
    /// </summary>
    [Key]
    [Column("Massenlauf_Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int MassenlaufId { get; set; }

    /// <summary>
    /// Mandant ID
    /// </summary>
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// Massenlauf Art
    /// </summary>
    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public string MassenlaufArtId { get; set; }

    /// <summary>
    /// Massenlauf Art
    /// </summary>
    public MassenlaufArt MassenlaufArt { get; set; }
    /// <summary>
    /// Parameter
    /// </summary>
    public MassenlaufParameter MassenlaufParameter { get; set; }

    /// <summary>
    /// Timestamp der Verarbeitung (Start)
    /// </summary>
    [LocalizedRequired]
    public DateTime DurchfuehrungsBereichStartDatum { get; set; }

    /// <summary>
    /// Timestamp der Verarbeitung (Ende)
    /// </summary>
    public DateTime DurchfuehrungsBereichEndDatum { get; set; }

    /// <summary>
    /// Nullable account link; a run may have no account overview.
    /// </summary>
    [Column("Account_Id")]
    [ForeignKey("MassenlaufAccountOverview")] //Otherwise wrong key would be accepted
    public int? MassenlaufAccountOverviewId { get; set; }

    /// <summary>
    /// Overview des entsprechenden Accounts
    /// </summary>
    public MassenlaufAccountOverview MassenlaufAccountOverview { get; set; }

    /// <summary>
    /// Für den Massenlauf erzeugte MassenlaufZeilen
    /// </summary>
    public List<MassenlaufZeile> MassenlaufZeilen { get; set; }

    /// <summary>
    /// Für den Massenlauf erzeugte MassenlaufLogs
    /// </summary>
    public List<MassenlaufLog> MassenlaufLogs { get; set; }

    /// <summary>
    /// Massenlauf, der durch den neu angelegten storniert werden soll
    /// </summary>
    [Column("StornierterMassenlauf_Id")]
    [ForeignKey("StornierterMassenlauf")]
    public int? StornierterMassenlaufId { get; set; }

    /// <summary>
    /// Massenlauf, der durch den neu angelegten storniert werden soll
    /// </summary>
    [XmlIgnore]
    public Massenlauf StornierterMassenlauf { get; set; }

    /// <summary>
    /// Gibt an, ob ein Massenlauf storniert wurde
    /// </summary>
    public bool IstStorniert { get; set; }

    /// <summary>
    /// Gibt an, dass der Massenlauf ein storno Massenlauf ist
    /// </summary>
    public bool IstStornoLauf { get; set; }

    /// <summary>
    /// Gibt an, ob ein Massenlauf teilweise oder vollständig storniert werden kann
    /// </summary>
    public bool IstStornierbar { get; set; }

    /// <summary>
    /// Gibt an, dass der Massenlauf vollständig erfolgreich war und nicht nur ein Teil der Zeilen
    /// </summary>
    public bool IstErfolgreich { get; set; }

    /// <summary>
    /// Gibt an, ob der Massenlauf storniert werden darf
    /// </summary>
    [XmlIgnore]
    public bool AllowStorno => !IstStorniert && !IstStornoLauf && !StornoRunning && IstStornierbar &&
                               (ContainerLauf?.EinzelStornoAllowed ?? true);

    /// <summary>
    /// MassenlaufProtokoll
    /// </summary>
    public MassenlaufProtokoll Protokoll { get; set; }

    /// <summary>
    /// Datum der Anlage
    /// </summary>
    [LocalizedRequired]
    public DateTime AnlageDatum { get; set; }

    #region Container

    /// <summary>
    /// Container Lauf ID
    /// </summary>
    [Column("ContainerLauf_Id")]
    [ForeignKey("ContainerLauf")] //Otherwise wrong key would be accepted
    public int? ContainerLaufId { get; set; }

    /// <summary>
    /// Reference to the containerLauf
    /// </summary>
    public MassenlaufContainerLauf ContainerLauf { get; set; }

    /// <summary>
    /// Gibt an, ob der Massenlauf im Einzelverarbeitungsmodus läuft
    /// </summary>
    public bool EinzelVerarbeitung { get; set; }

    #endregion

    #region NotMapped

    /// <summary>
    /// Wird nicht in DB geschrieben
    /// </summary>
    [NotMapped]
    public bool StornoRunning { get; set; }

    /// <summary>
    /// Dauer d. Massenlaufs
    /// </summary>
    [NotMapped]
    public string Dauer => (DurchfuehrungsBereichEndDatum - DurchfuehrungsBereichStartDatum).ToString("hh':'mm':'ss");

    /// <summary>
    /// True wenn es ein Container Lauf ist
    /// </summary>
    [NotMapped] public bool IsContainerLauf => ContainerLauf != null;

    #region Statistik
    /// <summary>
    /// Anzahl der Zeilen in diesem Lauf
    /// </summary>
    [NotMapped] public int AnzahlZeilen { get; set; }

    /// <summary>
    /// Anzahl der erfolgreichen Zeilen in diesem Lauf
    /// </summary>
    [NotMapped] public int AnzahlZeilenErfolgreich { get; set; }

    /// <summary>
    /// Anzahl der uninteressanten Zeilen in diesem Lauf
    /// </summary>
    [NotMapped] public int AnzahlZeilenInfo { get; set; }

    /// <summary>
    /// Anzahl der warnenden Zeilen in diesem Lauf
    /// </summary>
    [NotMapped] public int AnzahlZeilenWarnung { get; set; }

    /// <summary>
    /// Anzahl der fehlerhaften Zeilen in diesem Lauf
    /// </summary>
    [NotMapped] public int AnzahlZeilenFehlerhaft { get; set; }

    #endregion
    #endregion
}
