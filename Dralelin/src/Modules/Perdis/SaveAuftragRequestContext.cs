/*
 * Bundles DienstId, DienstPersonalNummer and DienstBezugstag with a list of Auftrag objects and
 * the IstKonkretisiertWorden flag as one request.
 */
using System.Collections.Generic;

namespace Dralelin.Modules.Perdis;

public class SaveAuftragRequestContext
{
    public int DienstId { get; set; }

    public int DienstPersonalNummer { get; set; }

    public System.DateTime DienstBezugstag { get; set; }

    public List<Auftrag> Auftraege { get; set; }

    public bool IstKonkretisiertWorden { get; set; }
}
