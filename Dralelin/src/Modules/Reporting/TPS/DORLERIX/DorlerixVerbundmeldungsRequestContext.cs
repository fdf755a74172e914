/*
 * Holds the start and end DateTime of a Meldung period.
 */
using System;

namespace Dralelin.Modules.Reporting.TPS.DORLERIX;

public sealed class DorlerixVerbundmeldungsRequestContext
{
    public DateTime MeldungsStart { get; set; }
    public DateTime MeldungsEnde { get; set; }
}
