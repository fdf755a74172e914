/*
 * A product warning whose identity is its Beschreibung alone. Equality and the hash use only that
 * text, and the deep copy is a new instance with the same text.
 */
using System;
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.TarifInfotexte;

public sealed class TarifProduktWarnung : TarifProduktZusatzInfo, IEquatable<TarifProduktWarnung>, ICloner<TarifProduktWarnung>
{
    public TarifProduktWarnung DeepClone()
    {
        return new TarifProduktWarnung
        {
            Beschreibung = this.Beschreibung
        };
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as TarifProduktWarnung);
    }

    public bool Equals(TarifProduktWarnung other)
    {
        // Through the operator path this is a null test; a TarifProduktHinweis with the same text
        // is not equal, because Equals(object) casts it to null.
        return other != default &&
               this.Beschreibung == other.Beschreibung;
    }

    public override int GetHashCode()
    {
        // Same formula as TarifProduktHinweis, so equal texts give equal hashes across both types.
        return 250627148 + EqualityComparer<string>.Default.GetHashCode(this.Beschreibung);
    }

    public static bool operator ==(TarifProduktWarnung left, TarifProduktWarnung right)
    {
        return EqualityComparer<TarifProduktWarnung>.Default.Equals(left, right);
    }

    public static bool operator !=(TarifProduktWarnung left, TarifProduktWarnung right)
    {
        return !(left == right);
    }
}
