/*
 * A product note whose identity is its Beschreibung alone. Equality and the hash use only that
 * text, and the deep copy is a new instance with the same text.
 */
using System;
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.TarifInfotexte;

public sealed class TarifProduktHinweis : TarifProduktZusatzInfo, IEquatable<TarifProduktHinweis>, ICloner<TarifProduktHinweis>
{
    public TarifProduktHinweis DeepClone()
    {
        return new TarifProduktHinweis
        {
            Beschreibung = this.Beschreibung
        };
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as TarifProduktHinweis);
    }

    public bool Equals(TarifProduktHinweis other)
    {
        // Through the operator path this is a null test; a TarifProduktWarnung with the same text
        // is not equal, because Equals(object) casts it to null.
        return other != default &&
               this.Beschreibung == other.Beschreibung;
    }

    public override int GetHashCode()
    {
        // Same formula as TarifProduktWarnung, so a note and a warning with equal text share a
        // hash code while staying unequal.
        return 250627148 + EqualityComparer<string>.Default.GetHashCode(this.Beschreibung);
    }

    public static bool operator ==(TarifProduktHinweis left, TarifProduktHinweis right)
    {
        return EqualityComparer<TarifProduktHinweis>.Default.Equals(left, right);
    }

    public static bool operator !=(TarifProduktHinweis left, TarifProduktHinweis right)
    {
        return !(left == right);
    }
}
