/*
 * Holds a Beschreibung and a DokumentFile list keyed by ProduktGruppeKode and MandantId, with
 * value equality and a deep copy. Equals compares the scalars and the file lists in order,
 * GetHashCode feeds the same values in the same order into System.HashCode, and the operators
 * settle null operands through EqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.DokumentenArchiv;
using Briraria;

namespace Dralelin.Modules.TarifInfotexte;

public sealed class TarifGruppeInfotext : IEquatable<TarifGruppeInfotext>, ICloner<TarifGruppeInfotext>
{
    /// <summary>
    /// Gets or sets the ProduktGruppeKode.
    /// </summary>
    /// <value>The ProduktGruppeKode.</value>
    public int ProduktGruppeKode { get; set; }

    /// <summary>
    /// Gets or sets the MandantId.
    /// </summary>
    /// <value>The MandantId.</value>
    public int MandantId { get; set; }

    /// <summary>
    /// Gets or sets the Beschreibung.
    /// </summary>
    /// <value>The Beschreibung.</value>
    public string Beschreibung { get; set; }

    public List<DokumentFile> Files { get; set; } = [];

    public TarifGruppeInfotext DeepClone()
    {
        // Files are deep-cloned one by one; ConvertAll throws if Files is null.
        return new TarifGruppeInfotext
        {
            ProduktGruppeKode = this.ProduktGruppeKode,
            MandantId = this.MandantId,
            Beschreibung = this.Beschreibung,
            Files = this.Files.ConvertAll(file => file.DeepClone()),
        };
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as TarifGruppeInfotext);
    }

    public bool Equals(TarifGruppeInfotext other)
    {
        // Equal when both lists exist and match element by element in order, or when both are
        // null; a null and an empty list differ.
        bool filesAreEqual = this.Files is not null &&
                             other?.Files is not null &&
                             this.Files.SequenceEqual(other.Files) || (this.Files is null && other?.Files is null);

        // A plain null test: the operator path through EqualityComparer never calls Equals when
        // one side is null.
        return other != default &&
               this.ProduktGruppeKode == other.ProduktGruppeKode &&
               this.MandantId == other.MandantId &&
               this.Beschreibung == other.Beschreibung && 
               filesAreEqual;
    }

    public override int GetHashCode()
    {
        // System.HashCode is seeded per process, so these values differ between runs and must not
        // be persisted.
        HashCode hash = new();
        hash.Add(this.ProduktGruppeKode);
        hash.Add(this.MandantId);
        hash.Add(this.Beschreibung);

        if (this.Files is not null)
        {
            // Adding files in list order keeps the hash consistent with the order-sensitive
            // SequenceEqual.
            this.Files.ForEach(file => hash.Add(file));
        }

        return hash.ToHashCode();
    }

    public static bool operator ==(TarifGruppeInfotext left, TarifGruppeInfotext right)
    {
        return EqualityComparer<TarifGruppeInfotext>.Default.Equals(left, right);
    }

    public static bool operator !=(TarifGruppeInfotext left, TarifGruppeInfotext right)
    {
        return !(left == right);
    }
}
