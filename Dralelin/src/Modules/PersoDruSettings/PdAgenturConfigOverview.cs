/*
 * List view of one agency configuration. Display(AutoGenerateField = false) keeps the id out of
 * generated fields. The default! initializers on these value types simply yield zero.
 */
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.PersoDruSettings;

public sealed class PdAgenturConfigOverview : DbEntity {
    [Display(AutoGenerateField = false)]
    public int AgenturConfigId { get; set; }

    public ushort OwnerId { get; set; } = default!;

    public byte TerminalTyp { get; set; } = default!;

    public ushort TerminalNummer { get; set; } = default!;

    public ushort TerminalOwnerId { get; set; } = default!;

    public byte OrtTyp { get; set; } = default!;

    public uint OrtNummer { get; set; } = default!;

    public ushort OrtDomaeneId { get; set; } = default!;

    public ushort LogTransaktionsOperatorId { get; set; } = default!;
}
