/*
 * Carries a list of Auftrag objects together with one Dienst.
 */
using System.Collections.Generic;

namespace Dralelin.Modules.Perdis;

public sealed class AuftragKonkretisierungRequestKontext {
    public List<Auftrag> Auftraege { get; set; }

    public Dienst Dienst { get; set; }
}
