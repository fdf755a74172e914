/*
 * Describes a line with stop lists for the outbound and return course, plus a map from a stop to
 * an array of stops. MessagePack keys it by property name, so renaming a property changes the
 * serialized form. Equality and the hash rest on id, name ignoring case, and type only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Briraria;
using Briraria.Collections;

using MessagePack;

namespace Dralelin.WL.Haltestellen;

[MessagePackObject(true)]
public sealed class WlLinie : IEquatable<WlLinie>, ICloner<WlLinie>
{
    public Int32 LinienId { get; set; }

    public String Bezeichnung { get; set; }

    public WlLinienTyp LinienTyp { get; set; }

    public List<WlVerlaufHaltestelle> Hinfahrt { get; set; }

    public List<WlVerlaufHaltestelle> Rueckfahrt { get; set; }

    public SerializableDictionary<WlVerlaufHaltestelle, WlVerlaufHaltestelle[]> HaltestellenRichtungen { get; set; }

    public WlLinie DeepClone()
    {
        // A null list stays null in the clone, but HaltestellenRichtungen is always a new
        // dictionary, which is empty when the source has none.
        var result = new WlLinie
        {
            Bezeichnung = Bezeichnung,
            LinienId = LinienId,
            LinienTyp = LinienTyp,
            Hinfahrt = Hinfahrt?.Select(h => h.DeepClone())?.ToList(),
            Rueckfahrt = Rueckfahrt?.Select(h => h.DeepClone())?.ToList(),
            HaltestellenRichtungen = []
        };

        if (HaltestellenRichtungen is not null)
        {
            foreach (var richtung in HaltestellenRichtungen)
            {
                // Keys and array entries are cloned one by one, so the clone shares no stop
                // objects with the source, though the cloned stops still reference the Linie the
                // source stops held.
                result.HaltestellenRichtungen.Add(richtung.Key.DeepClone(), [.. richtung.Value.Select(h => h.DeepClone())]);
            }
        }

        return result;
    }

    public Boolean Equals(WlLinie other)
    {
        // For example, id 5 with name "U1" equals id 5 with "u1" when the types match; the stop
        // lists are not compared.
        return other is not null && LinienId == other.LinienId && String.Equals(Bezeichnung, other.Bezeichnung, StringComparison.OrdinalIgnoreCase) && LinienTyp == other.LinienTyp;
    }

    public override Boolean Equals(Object obj)
    {
        return Equals(obj as WlLinie);
    }

    public override Int32 GetHashCode()
    {
        HashCode hash = new HashCode();
        hash.Add(LinienId);
        hash.Add(Bezeichnung, StringComparer.OrdinalIgnoreCase);
        hash.Add(LinienTyp);
        return hash.ToHashCode();
    }

    public override String ToString()
    {
        return Bezeichnung;
    }
}
