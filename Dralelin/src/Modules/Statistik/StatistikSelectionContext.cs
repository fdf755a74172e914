/*
 * Carries a statistic's name, Mandant id, Kassierer number, optional from and to dates and an
 * optional Stichtag.
 */
using System;
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

public sealed class StatistikSelectionContext
{
    public string Name { get; set; }

    public int MandantId { get; set; }

    public string KassiererNummer { get; set; }

    public DateTime? DateFrom { get; set; }

    public DateTime? DateTo { get; set; }

    public DateTime? Stichtag { get; set; }
}
