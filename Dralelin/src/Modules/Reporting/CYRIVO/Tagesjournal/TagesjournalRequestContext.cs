
/*
 * Has the same fields as TagesjournalFilterData, but the Kassa, Verkaeufer and Beleg values are
 * typed objects; Benutzer and KursCHF stay strings. There is no logic.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesjournal;

public sealed class TagesjournalRequestContext
{
    public string Benutzer { get; set; }

    public string KursCHF { get; set; }

    public Kassa TagesjournalKassa { get; set; }

    public DateTime TagesjournalDatum { get; set; }

    public Verkaeufer TagesjournalVerkaeuferStart { get; set; }

    public Verkaeufer TagesjournalVerkaeuferEnde { get; set; }

    public Beleg TagesjournalBelegStart { get; set; }

    public Beleg TagesjournalBelegEnde { get; set; }
}
