using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.PersoDru;

/// <summary>
/// Agenturkonfiguration
/// </summary>
[Table("PD_AgenturConfig")]
public sealed class PdAgenturConfig : DbEntity {
    /// <summary>
    /// ID der Agenturkonfiguration
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public int AgenturConfigId { get; set; }

    /// <summary>
    /// ID der Engine-Konfiguration
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public int EngineConfigId { get; set; }

    /// <summary>
    /// Agentur-Organisation
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort AgenturOrgId { get; set; }

    /// <summary>
    /// Außendienst-Owner des Terminals
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort OwnerId { get; set; }

    /// <summary>
    /// Terminaltyp
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public byte TerminalTyp { get; set; }

    /// <summary>
    /// Terminalnummer
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort TerminalNummer { get; set; }

    /// <summary>
    /// TerminalOwner
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort TerminalOwnerId { get; set; }

    /// <summary>
    /// Katasterbereich ID
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public byte OrtTyp { get; set; }

    /// <summary>
    /// Katasternummer
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public uint OrtNummer { get; set; }

    /// <summary>
    /// Katasterdomäne
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort OrtDomaeneId { get; set; }

    /// <summary>
    /// LogTransaktions-OwnerId
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public ushort LogTransaktionsOperatorId { get; set; }
}
