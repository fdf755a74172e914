/*
 * Holds the VerkaeuferProvisionen selection as typed objects: a period, a VerkaeuferProvision
 * Start and End pair and an account Sortierung pair.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionen;

public sealed class VerkaeuferProvisionenRequestContext
{
    public DateTime ZeitraumStart { get; set; }
    public DateTime ZeitraumEnde { get; set; }
    public VerkaeuferProvision VerkaeuferStart { get; set; }
    public VerkaeuferProvision VerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
