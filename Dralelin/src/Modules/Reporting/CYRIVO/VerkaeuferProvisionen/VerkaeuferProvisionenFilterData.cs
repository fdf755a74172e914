/*
 * Holds the VerkaeuferProvisionen filter as strings apart from the DateTime period, adding
 * Benutzer and KursCHF to the fields of VerkaeuferProvisionenRequestContext.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionen;

public sealed class VerkaeuferProvisionenFilterData
{
    public string Benutzer { get; set; }
    public string KursCHF { get; set; }
    public DateTime ZeitraumStart { get; set; }
    public DateTime ZeitraumEnde { get; set; }
    public string VerkaeuferStart { get; set; }
    public string VerkaeuferEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }
}
