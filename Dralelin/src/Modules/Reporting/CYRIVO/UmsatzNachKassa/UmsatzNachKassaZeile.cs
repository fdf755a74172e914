/*
 * One UmsatzNachKassa row with Kassa, account and VerkaufsDatum columns and one amount per booking
 * kind. Every column is nullable, so any value in a row may be missing.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachKassa;

public sealed class UmsatzNachKassaZeile
{
    public String? KassenName { get; set; }
    public string? KassenStandort { get; set; }
    public String? AccountName { get; set; }
    public String? Vorname { get; set; }
    public String? Nachname { get; set; }
    public DateTime? VerkaufsDatum { get; set; }
    public Decimal? Verkaeufe { get; set; }
    public Decimal? Storno { get; set; }
    public Decimal? Gutschriften { get; set; }
    public Decimal? Gutscheine { get; set; }
    public Decimal? Wertgutscheine { get; set; }
    public Decimal? Einzahlung { get; set; }
    public Decimal? Auszahlung { get; set; }
}
