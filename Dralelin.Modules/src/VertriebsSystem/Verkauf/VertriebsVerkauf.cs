/*
 * Sale record with transaction time, cancellation and refund flags and their receipt numbers,
 * total in cents, place, line, and lists of payments and products. Neither list is initialised
 * here.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsVerkauf
{
    public string VerkaufId { get; set; }
    public string VorgangId { get; set; }
    public DateTime TransaktionsZeit { get; set; }
    public bool AutomatischerSofortStorno { get; set; }
    public bool Storno { get; set; }
    public bool Erstattung { get; set; }
    public string Warenkorbnummer { get; set; }
    public string ErstattungBelegnummer { get; set; }
    public string StornoBelegnummer { get; set; }
    public int GesamtBetragInCent { get; set; }
    /// <summary>
    /// RetourgeldInCent is nullable, so an absent change amount stays distinct from 0.
    /// </summary>
    public int? RetourgeldInCent { get; set; }
    public int TransNum { get; set; }
    public VertriebsVerkaufOrt Ort { get; set; }
    public VertriebsVerkaufLinie Linie { get; set; }
    public List<VertriebsBezahlung> Bezahlungen { get; set; }
    public List<VertriebsVerkaufProdukt> Produkte { get; set; }
}
