/*
 * List view of one engine configuration. The id is hidden from generated fields, and the two
 * strings start as null.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.PersoDruSettings;

public sealed class PdEngineConfigOverview : DbEntity {
    [Display(AutoGenerateField = false)]
    public int EngineConfigId { get; set; }

    public string ComputerName { get; set; } = default!;

    public string IpAdresse { get; set; } = default!;

    public bool MitHttps { get; set; }

    public bool MassenPersonalisierung { get; set; }

    public bool MitTxDruck { get; set; }
}
