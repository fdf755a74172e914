/*
 * Wraps a filter DataTable under a StatistikFilter XML root for serialization.
 */
using System;
using System.Data;
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

[Serializable]
[XmlRoot("StatistikFilter")]
public sealed class StatistikFilter
{
    [XmlElement]
    public DataTable Filter { get; set; }
}
