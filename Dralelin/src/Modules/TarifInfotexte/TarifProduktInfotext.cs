/*
 * Holds the Beschreibung of one product, keyed by ProduktGruppeKode, ProduktArtKodeAb, ProduktKode
 * and MandantId, together with lists of Hinweise, Warnungen and DokumentFiles. DeepClone copies
 * every list item through that item's own DeepClone. Equals compares the scalars and each of the
 * three lists element by element in order, using the item types' own equality. GetHashCode adds
 * the same values in the same order into System.HashCode, and the operators settle null operands
 * through EqualityComparer before Equals runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Modules.DokumentenArchiv;
using Briraria;

namespace Dralelin.Modules.TarifInfotexte;

public sealed class TarifProduktInfotext : IEquatable<TarifProduktInfotext>, ICloner<TarifProduktInfotext>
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
    /// Gets or sets the ProduktKode.
    /// </summary>
    /// <value>The ProduktKode.</value>
    public int ProduktKode { get; set; }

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
    /// All three lists start empty; Equals treats null as equal only to null, so a null and an
    /// empty list make two instances unequal.
    /// </summary>
    public List<TarifProduktHinweis> Hinweise { get; set; } = [];

    public List<TarifProduktWarnung> Warnungen { get; set; } = [];

    public List<DokumentFile> Files { get; set; } = [];

    public TarifProduktInfotext DeepClone()
    {
        // No list or item is shared with the original, though ConvertAll throws if any of the
        // three lists is null.
        return new TarifProduktInfotext
        {
            ProduktGruppeKode = this.ProduktGruppeKode,
            ProduktArtKodeAb = this.ProduktArtKodeAb,
            ProduktKode = this.ProduktKode,
            MandantId = this.MandantId,
            Beschreibung = this.Beschreibung,
            Hinweise = this.Hinweise.ConvertAll(hinweis => hinweis.DeepClone()),
            Warnungen = this.Warnungen.ConvertAll(warnung => warnung.DeepClone()),
            Files = this.Files.ConvertAll(file => file.DeepClone()),
        };
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as TarifProduktInfotext);
    }

    public bool Equals(TarifProduktInfotext other)
    {
        // Each list check reads as (both present and SequenceEqual) or (both null); order counts,
        // so Hinweise "A","B" differ from "B","A".
        bool hinweiseAreEqual = this.Hinweise is not null && 
                                other?.Hinweise is not null && 
                                this.Hinweise.SequenceEqual(other.Hinweise) || (this.Hinweise is null && other?.Hinweise is null);

        bool warnungenAreEqual = this.Warnungen is not null && 
                                 other?.Warnungen is not null &&
                                 this.Warnungen.SequenceEqual(other.Warnungen) || (this.Warnungen is null && other?.Warnungen is null);

        bool filesAreEqual = this.Files is not null &&
                             other?.Files is not null &&
                             this.Files.SequenceEqual(other.Files) || (this.Files is null && other?.Files is null);

        // The null check on other comes last, but the three list checks above already use other?.
        // and cannot throw.
        return other != default &&
               this.ProduktGruppeKode == other.ProduktGruppeKode &&
               this.ProduktArtKodeAb == other.ProduktArtKodeAb &&
               this.ProduktKode == other.ProduktKode &&
               this.MandantId == other.MandantId &&
               this.Beschreibung == other.Beschreibung &&
               hinweiseAreEqual &&
               warnungenAreEqual &&
               filesAreEqual;
    }

    public override int GetHashCode()
    {
        // System.HashCode is seeded per process, so the values are only valid within one run.
        var hashCode = new HashCode();
        hashCode.Add(this.ProduktGruppeKode);
        hashCode.Add(this.ProduktArtKodeAb);
        hashCode.Add(this.ProduktKode);
        hashCode.Add(this.MandantId);
        hashCode.Add(this.Beschreibung);

        // Items are added list by list in order, matching the order-sensitive comparisons in
        // Equals; null lists add nothing.
        this.Hinweise?.ForEach(file => hashCode.Add(file));
        this.Warnungen?.ForEach(file => hashCode.Add(file));
        this.Files?.ForEach(file => hashCode.Add(file));

        return hashCode.ToHashCode();
    }

    public static bool operator ==(TarifProduktInfotext left, TarifProduktInfotext right)
    {
        return EqualityComparer<TarifProduktInfotext>.Default.Equals(left, right);
    }

    public static bool operator !=(TarifProduktInfotext left, TarifProduktInfotext right)
    {
        return !(left == right);
    }
}
