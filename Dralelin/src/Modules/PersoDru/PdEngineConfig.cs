using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dralelin.Modules.PersoDru;

/// <summary>
/// Engine Konfiguration
/// </summary>
[Table("PD_EngineConfig")]
public sealed class PdEngineConfig : DbEntity {
    /// <summary>
    /// ID der Konfiguration.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public int EngineConfigId { get; set; }

    /// <summary>
    /// Id vom Mandanten
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public int MandantId { get; set; }

    /// <summary>
    /// ComputerName des Computers auf dem die PD-Engine installiert ist.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string ComputerName { get; set; } = string.Empty;

    /// <summary>
    /// Required on a bool only means present; false always passes validation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public bool MassenPersonalisierung { get; set; }

    /// <summary>
    /// Datenverzeichnis der PD-Engine, wo z.B. log. und ini. Dateien liegen.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? DatenVerzeichnis { get; set; }

    /// <summary>
    /// Installationsverzeichnis der PD-Engine.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? InstallationsVerzeichnis { get; set; }

    /// <summary>
    /// Instanzname der PD-Engine.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? InstanzName { get; set; }

    /// <summary>
    /// WCF Timeout im Livemodus in Sekunden
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public int DialogTimeout { get; set; }

    /// <summary>
    /// IP-Adresse des Computers auf dem die PD-Engine läuft.
    /// <remarks>
    /// Nicht zwingend die des SMP-Server.
    /// </remarks>
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(80)]
    public string IpAdresse { get; set; } = string.Empty;

    [System.ComponentModel.DataAnnotations.Required]
    public bool MitHttps { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    public bool MitTxDRUCK { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    public bool PersoDruAutoStart { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    public bool SamValidieren { get; set; }

    /// <summary>
    /// Thumbprints der akzeptierten Serverzertifikate des WebServices.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(255)]
    public string? ServerZertThumbprints { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    public bool ServerZertValidieren { get; set; }

    /// <summary>
    /// Starts as an empty list so it is never null on a new instance.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public List<PdAgenturConfig> Agenturs { get; set; } = [];

    [System.ComponentModel.DataAnnotations.Required]
    public byte EngActMag { get; set; }

    /// <summary>
    /// Copies the scalar settings only; Agenturs is left unchanged, and the string fields take the
    /// source's references.
    /// </summary>
    public void ApplyData(PdEngineConfig config) {
        EngineConfigId = config.EngineConfigId;
        MandantId = config.MandantId;
        ComputerName = config.ComputerName;
        MassenPersonalisierung = config.MassenPersonalisierung;
        DatenVerzeichnis = config.DatenVerzeichnis;
        InstallationsVerzeichnis = config.InstallationsVerzeichnis;
        InstanzName = config.InstanzName;
        DialogTimeout = config.DialogTimeout;
        IpAdresse = config.IpAdresse;
        MitHttps = config.MitHttps;
        MitTxDRUCK = config.MitTxDRUCK;
        PersoDruAutoStart = config.PersoDruAutoStart;
        SamValidieren = config.SamValidieren;
        ServerZertThumbprints = config.ServerZertThumbprints;
        ServerZertValidieren = config.ServerZertValidieren;
        EngActMag = config.EngActMag;
    }
}
