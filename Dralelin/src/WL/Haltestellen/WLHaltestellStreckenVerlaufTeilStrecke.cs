/*
 * Holds one point, with Latitude and Longitude, between two HaltestellenVerlaufId values, plus a
 * Reihenfolge number. MessagePack serializes it as an array indexed by keys 0 to 4.
 */
using System;
using System.Xml.Serialization;

using MessagePack;

namespace Dralelin.WL.Haltestellen;

[MessagePackObject(false)]
public sealed class WLHaltestellStreckenVerlaufTeilStrecke
{
    [Key(0)]
    public Int32 HaltestellenVerlaufIdFrom { get; set; }

    [Key(1)]
    public Int32 HaltestellenVerlaufIdTo { get; set; }

    [Key(2)]
    public Int32 Reihenfolge { get; set; }

    [Key(3)]
    public double Latitude { get; set; }

    [Key(4)]
    public double Longitude { get; set; }
}
