/*
 * Date range, with an optional account filter, for searching duty data.
 */
using System;

namespace Dralelin.Modules.WL.Dienstverwaltung;
public class WlDateSearchContext
{
    public required DateTime DatumFrom { get; set; }
    public required DateTime DatumTo { get; set; }
    public int? AccountId { get; set; }
}
