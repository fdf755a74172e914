using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.Massenlaeufe;

/// <summary>
/// Art eines Massenlaufs
/// </summary>
[Table("ML_MassenlaufArt")]
public class MassenlaufArt
{
    /// <summary>
    /// ID
    /// </summary>
    [Column("MassenlaufArt_Id")]
    [LocalizedStringLength(5)]
    public string MassenlaufArtId { get; set; }

    /// <summary>
    /// Mandant-Id
    /// </summary>
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// Required type of the run kind; it is stored with the kind, not with each run.
    /// </summary>
    [LocalizedRequired]
    public MassenlaufTyp MassenlaufTyp { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    [LocalizedRequired]
    public string Name { get; set; }

    /// <summary>
    /// Aktiv
    /// </summary>
    [LocalizedRequired]
    public bool Aktiv { get; set; }

    /// <summary>
    /// Marks kinds that are started by hand instead of by the scheduler.
    /// </summary>
    [LocalizedRequired]
    public bool IsManuellerMassenlauf { get; set; }

    /// <summary>
    /// Steuerungsparameter (Einstellungen für den UI-Dialog)
    /// </summary>
    public MassenlaufSteuerParameter MassenlaufSteuerParameter { get; set; }

    /// <summary>
    /// DruckTemaplate
    /// </summary>
    [Column("DruckTemplate_Id")]
    public int? DruckTemplateId { get; set; }

    /// <summary>
    /// Icon
    /// </summary>
    [Column("VisualData_Id")]
    public int? VisualDataId { get; set; }

	/// <summary>
	/// Beschreibung
	/// </summary>
	[Column("Beschreibung", TypeName = "nvarchar(200)")]
	public string Beschreibung { get; set; }

	/// <summary>
	/// Icon
	/// </summary>
	public MassenlaufVisualData VisualData { get; set; }

    /// <summary>
    /// Kennzeichnet ob der Massenlauf mit Einzelzeilenverarbeitung ausgestattet ist.
    /// </summary>
    public bool EinzelZeilenVerarbeitungAktiv { get; set; } = false;
}
