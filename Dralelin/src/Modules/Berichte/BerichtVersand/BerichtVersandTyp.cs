/*
 * Wraps a single Bezeichnung with a copy method, value equality and a ToString that returns that
 * text.
 */
using System;
using Briraria;


namespace Dralelin.Modules.Berichte.BerichtVersand;

public sealed class BerichtVersandTyp : IEquatable<BerichtVersandTyp>, ICloner<BerichtVersandTyp>
{
    public string Bezeichnung { get; set; }

    public BerichtVersandTyp DeepClone()
    {
        return new BerichtVersandTyp
        {
            Bezeichnung = Bezeichnung
        };
    }
    public bool Equals(BerichtVersandTyp other)
    {
        // Ordinal, so case matters and "A" differs from "a"; two null Bezeichnung values count as
        // equal. No == operator is declared, so == still compares references.
        return other != null && string.Equals(Bezeichnung, other.Bezeichnung, StringComparison.Ordinal);
    }
    public override bool Equals(object obj)
    {
        return Equals(obj as BerichtVersandTyp);
    }
    public override string ToString()
    {
        return Bezeichnung;
    }
    public override int GetHashCode()
    {
        return HashCode.Combine(Bezeichnung);
    }
}
