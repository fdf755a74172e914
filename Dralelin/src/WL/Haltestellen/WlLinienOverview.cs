using System;
using System.Xml.Serialization;

using MessagePack;

namespace Dralelin.WL.Haltestellen;

/// <summary>
/// Keyed by member name, like WlLinie, so property names are part of the wire format.
/// </summary>
[MessagePackObject(true)]
public sealed class WlLinienOverview
{
    public Int32 LinienId { get; set; }

    public String Bezeichnung { get; set; }

    public WlLinienTyp LinienTyp { get; set; }
}
