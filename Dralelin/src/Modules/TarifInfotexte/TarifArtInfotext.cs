/*
 * Holds a Beschreibung and a DokumentFile list keyed by ProduktGruppeKode, ProduktArtKodeAb and
 * MandantId, with value equality and a deep copy. Equals compares the scalars and the file lists
 * element by element in order. GetHashCode folds the same values in the same order. The == and !=
 * operators go through EqualityComparer, so null operands are settled before Equals runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.DokumentenArchiv;
using Briraria;

namespace Dralelin.Modules.TarifInfotexte;

public sealed class TarifArtInfotext : IEquatable<TarifArtInfotext>, ICloner<TarifArtInfotext>
{
    /// <summary>
    /// Gets or sets the ProduktGruppeKode.
    /// </summary>
    /// <value>The ProduktGruppeKode.</value>
    public int ProduktGruppeKode { get; set; }

    /// <summary>
    /// Gets or sets the ProduktArtKodeAb.
    /// </summary>
    /// <value>The ProduktArtKodeAb.</value>
    public int ProduktArtKodeAb { get; set; }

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

    /// <summary>
    /// Starts empty; Equals treats null as equal only to null, so a null list and an empty list
    /// differ.
    /// </summary>
    public List<DokumentFile> Files { get; set; } = [];

    public TarifArtInfotext DeepClone()
    {
        // Each file is copied through DokumentFile.DeepClone, so the clone shares no file objects;
        // ConvertAll throws if Files is null.
        return new TarifArtInfotext
        {
            ProduktGruppeKode = this.ProduktGruppeKode,
            ProduktArtKodeAb = this.ProduktArtKodeAb,
            MandantId = this.MandantId,
            Beschreibung = this.Beschreibung,
            Files = this.Files.ConvertAll(file => file.DeepClone()),
        };
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as TarifArtInfotext);
    }

    public bool Equals(TarifArtInfotext other)
    {
        // && binds tighter than ||: the lists are equal when both exist and match in order, or
        // when both are null; other?. keeps this safe for a null other.
        bool filesAreEqual = this.Files is not null &&
                             other?.Files is not null &&
                             this.Files.SequenceEqual(other.Files) || (this.Files is null && other?.Files is null);

        // other != default runs through the operator and EqualityComparer, which answers a null
        // comparison without calling Equals, so this is a plain null check.
        return other != default &&
               this.ProduktGruppeKode == other.ProduktGruppeKode &&
               this.ProduktArtKodeAb == other.ProduktArtKodeAb &&
               this.MandantId == other.MandantId &&
               this.Beschreibung == other.Beschreibung &&
               filesAreEqual;
    }

    public override int GetHashCode()
    {
        var hashCode = -74341287;
        // Overflow wraps in C#'s default unchecked context, and field order changes the result.
        hashCode = (hashCode * -1521134295) + this.ProduktGruppeKode.GetHashCode();
        hashCode = (hashCode * -1521134295) + this.ProduktArtKodeAb.GetHashCode();
        hashCode = (hashCode * -1521134295) + this.MandantId.GetHashCode();
        hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Beschreibung);
        // Files are folded in list order, matching the order-sensitive SequenceEqual; a null list
        // adds nothing.
        this.Files?.ForEach(file => hashCode = (hashCode * -1521134295) + file.GetHashCode());
        return hashCode;
    }

    public static bool operator ==(TarifArtInfotext left, TarifArtInfotext right)
    {
        return EqualityComparer<TarifArtInfotext>.Default.Equals(left, right);
    }

    public static bool operator !=(TarifArtInfotext left, TarifArtInfotext right)
    {
        return !(left == right);
    }
}
