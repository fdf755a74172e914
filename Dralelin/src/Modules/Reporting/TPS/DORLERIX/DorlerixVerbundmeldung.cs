/*
 * Models a report as header strings plus a list of named LinienBuendel amounts, whose sum is the
 * report total.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.Reporting.TPS.DORLERIX;

public class DorlerixVerbundmeldungReport
{
    public string Monat { get; set; }
    public string VerkehrsUnternehmen { get; set; }
    public string Tarif { get; set; }
    public string Zeitraum { get; set; }

    public List<LinienBuendel> LinienBuendels { get; set; }

    /// <summary>
    /// Computed on every read: a null or empty list gives 0, and two bundles of 10.50 and 4.50 give
    /// 15.00.
    /// </summary>
    public decimal GesamtUmsatz => LinienBuendels?.Sum(op => op.GesamtUmsatzInEuro) ?? 0;
}

public sealed class LinienBuendel
{
    /// <summary>
    /// Name des Linien- oder Tarifverbunds
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Umsatz
    /// </summary>
    public decimal GesamtUmsatzInEuro { get; set; }
}
