/*
 * Request data: a From/To date range plus the MandantId.
 */
using System;

namespace Dralelin.Modules.Erhebung;

public sealed class ExportErhebungRequest
{
    public DateTime From { get; set; }
    public DateTime To { get; set; }
    public int MandantId { get; set; }
}
