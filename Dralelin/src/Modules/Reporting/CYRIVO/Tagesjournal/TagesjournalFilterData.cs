/*
 * Plain settable filter input: one Kassa string and TagesjournalDatum plus Start/Ende string pairs
 * for Verkaeufer and Beleg. Nothing is validated, and an unset date stays DateTime.MinValue.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesjournal;

public sealed class TagesjournalFilterData
{
    public string Benutzer { get; set; }

    public string KursCHF { get; set; }

    public string TagesjournalKassa { get; set; }

    public DateTime TagesjournalDatum { get; set; }

    public string TagesjournalVerkaeuferStart { get; set; }

    public string TagesjournalVerkaeuferEnde { get; set; }

    public string TagesjournalBelegStart { get; set; }

    public string TagesjournalBelegEnde { get; set; }
}
