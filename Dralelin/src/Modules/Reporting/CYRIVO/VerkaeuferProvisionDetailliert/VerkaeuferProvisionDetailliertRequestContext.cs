/*
 * Holds the VerkaeuferProvisionDetailliert selection as typed objects: a period, Start and End
 * pairs of ArtikelGruppe, ArtikelCYRIVO, VerkaeuferProvision and Sortierung, and one list string.
 * The Verkaeufer bounds are VerkaeuferProvision, so each also carries a VerkaeuferId.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionDetailliert;

public sealed class VerkaeuferProvisionDetailliertRequestContext
{
    public DateTime ZeitraumStart { get; set; }
    public DateTime ZeitraumEnde { get; set; }
    public ArtikelGruppe ArtikelGruppeStart { get; set; }
    public ArtikelGruppe ArtikelGruppeEnde { get; set; }
    public ArtikelCYRIVO ArtikelStart { get; set; }
    public ArtikelCYRIVO ArtikelEnde { get; set; }
    public VerkaeuferProvision VerkaeuferStart { get; set; }
    public VerkaeuferProvision VerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
    public string ArtikelgruppeIdListe { get; set; }
}
