/*
 * Holds the start and end DateTime of an Abrechnung period.
 */
using System;

namespace Dralelin.Modules.Reporting;

public sealed class TagesabrechnungRequestContext
{
    public DateTime AbrechnungsZeitraumStart { get; set; }
    public DateTime AbrechnungsZeitraumEnde { get; set; }
}
