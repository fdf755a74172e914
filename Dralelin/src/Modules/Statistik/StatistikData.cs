/*
 * Wraps a DataTable under a StatistikData XML root for serialization.
 */
using System;
using System.Data;
using System.Xml.Serialization;

namespace Dralelin.Modules.Statistik;

[Serializable]
[XmlRoot("StatistikData")]
public sealed class StatistikData
{
    [XmlElement]
    public DataTable Data { get; set; }
}
