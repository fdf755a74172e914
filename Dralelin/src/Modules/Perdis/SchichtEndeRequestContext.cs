/*
 * Request data naming duty, tenant, reference day and staff number, together with the shift
 * duration and the list of Auftrag objects.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Perdis;

public sealed class SchichtEndeRequestContext
{
    public int DienstId { get; set; }

    public int MandantId { get; set; }

    public DateTime Bezugstag { get; set; }

    public int PersonalNummer { get; set; }

    public Dauer Schichtdauer { get; set; }

    public List<Auftrag> Auftraege { get; set; }
}
