/*
 * Carries one response with its detail messages. WorstPerdisAntwortSchweregrad reports the highest
 * Schweregrad found among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.Perdis;

public sealed class PerdisAntwort
{
    public int Id { get; set; }

    public int MandantId { get; set; }

    public bool Erfolgreich { get; set; }

    public List<PerdisAntwortDetail> Details { get; set; }

    public DateTime AntwortZeitpunkt { get; set; }

    /// <summary>
    /// Sorting ascending and taking the last entry gives the largest enum value. Null or empty
    /// Details give the enum's zero value.
    /// </summary>
    public PerdisAntwortSchweregrad WorstPerdisAntwortSchweregrad => Details?.Select(detail => detail.Schweregrad)
        ?.OrderBy(schweregard => schweregard)
        ?.LastOrDefault() ?? 0;
}
