/*
 * Holds the VerkaeuferProvisionDetailliert filter as strings, except the DateTime period:
 * Benutzer, KursCHF, Start and End pairs for ArtikelGruppe, Artikel, Verkaeufer and account
 * Sortierung, and one list string.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.VerkaeuferProvisionDetailliert;

public sealed class VerkaeuferProvisionDetailliertFilterData
{
    public string Benutzer { get; set; }
    public string KursCHF { get; set; }
    public DateTime ZeitraumStart { get; set; }
    public DateTime ZeitraumEnde { get; set; }
    public string ArtikelGruppeStart { get; set; }
    public string ArtikelGruppeEnde { get; set; }
    public string ArtikelStart { get; set; }
    public string ArtikelEnde { get; set; }
    public string VerkaeuferStart { get; set; }
    public string VerkaeuferEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }
    /// <summary>
    /// Named Nr here but Id in the request context.
    /// </summary>
    public string ArtikelgruppeNrListe { get; set; }
}
