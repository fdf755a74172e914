/*
 * One UmsatzKassenkreise result row: a KassenKreis id and name, then an optional Kassa and a
 * nullable amount per booking kind.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzKassenkreise;

public sealed class UmsatzKassenkreiseZeile
{
    public int KassenKreisId { get; set; }
    public string KassenKreisName { get; set; }
    /// <summary>
    /// Nullable, so a row may carry KassenKreis data without any Kassa.
    /// </summary>
    public int? KassenId { get; set; }
    public String? KassenName { get; set; }
    public decimal? Verkaeufe { get; set; }
    public decimal? Gutschriften { get; set; }
    public decimal? Gutscheine { get; set; }
    public decimal? Wertgutscheine { get; set; }
    public decimal? Einzahlung { get; set; }
    public decimal? Auszahlung { get; set; }
}
