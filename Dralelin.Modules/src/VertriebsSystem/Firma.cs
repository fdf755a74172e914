/*
 * Holds a company's optional name, tax ID, classification, trade, planned yearly turnover and
 * external organisation key, stored under MessagePack integer keys 0 to 5 with length and display
 * attributes for editing. Two instances count as equal when all six values match, using ordinal
 * string comparison via ==. GetHashCode mixes exactly the same six values, so equal instances
 * always hash alike. The == operator goes through EqualityComparer<Firma>.Default, which treats
 * two nulls as equal before any field is read. Clone builds a new instance holding the same six
 * values, and ToString shows the name, adding the tax ID in parentheses only when it is set.
 */
using Dralelin.Modules.Tarif;
using Dralelin.Modules.VertriebsSystem;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem
{
    /// <summary>
    /// Firmendaten.
    /// </summary>
    [MessagePackObject(false)]
    public sealed class Firma : ICloneable<Firma>, ICloneable, IEquatable<Firma>
    {
        /// <summary>
        /// Firmenname
        /// </summary>
        [MessagePack.Key(0)]
        [LocalizedStringLength(80)]
        [Display(Name = "Firmenname")]
        public string? FirmenName { get; set; }

        /// <summary>
        /// UstId
        /// </summary>
        [MessagePack.Key(1)]
        [LocalizedStringLength(14)]
        [Display(Name = "USt-IdNr.")]
        public string? UmsatzsteuerIdentifikationsNummer { get; set; }

        /// <summary>
        /// Firmenklassifizierung
        /// </summary>
        [MessagePack.Key(2)]
        [LocalizedStringLength(20)]
        [Display(Name = "Klassifizierung der Firma")]
        public string? FirmenKlassifizierung { get; set; }

        /// <summary>
        /// Firmengewerbe
        /// </summary>
        [MessagePack.Key(3)]
        [LocalizedStringLength(50)]
        [Display(Name = "Gewerbe der Firma")]
        public string? FirmenGewerbe { get; set; }

        /// <summary>
        /// Geplanter Umsatz p.a.
        /// </summary>
        [MessagePack.Key(4)]
        [Display(Name = "Geplanter Jahresumsatz")]
        public int? GeplanterJahresUmsatzInEuro { get; set; }

        /// <summary>
        /// Externe Organisationskennung
        /// </summary>
        [MessagePack.Key(5)]
        [LocalizedStringLength(50)]
        [Display(Name = "Externe Organisationskennung")]
        public string? ExterneOrganisationsKennung { get; set; }

        /// <summary>
        /// Kopiert die <see cref="Firma"/>.
        /// </summary>
        /// <returns>eine Kopie.</returns>
        public Firma Clone() => new()
        {
            FirmenName = FirmenName,
            UmsatzsteuerIdentifikationsNummer = UmsatzsteuerIdentifikationsNummer,
            FirmenKlassifizierung = FirmenKlassifizierung,
            FirmenGewerbe = FirmenGewerbe,
            GeplanterJahresUmsatzInEuro = GeplanterJahresUmsatzInEuro,
            ExterneOrganisationsKennung = ExterneOrganisationsKennung
        };

        /// <summary>
        /// The untyped ICloneable copy delegates to the typed Clone, so both interfaces produce the
        /// same field-by-field copy.
        /// </summary>
        object ICloneable.Clone() => Clone();

        /// <inheritdoc/>
        public override string ToString()
            => string.IsNullOrEmpty(UmsatzsteuerIdentifikationsNummer)
                ? FirmenName ?? string.Empty
                : $"{FirmenName} ({UmsatzsteuerIdentifikationsNummer})";

        /// <inheritdoc/>
        public override bool Equals(object? obj)
            => Equals(obj as Firma);

        /// <inheritdoc/>
        public bool Equals(Firma? other)
            => other is not null
               && FirmenName == other.FirmenName
               && UmsatzsteuerIdentifikationsNummer == other.UmsatzsteuerIdentifikationsNummer
               && FirmenKlassifizierung == other.FirmenKlassifizierung
               && FirmenGewerbe == other.FirmenGewerbe
               && GeplanterJahresUmsatzInEuro == other.GeplanterJahresUmsatzInEuro
               && ExterneOrganisationsKennung == other.ExterneOrganisationsKennung;

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Fixed seed for the multiply-and-add hash; keeping it the same keeps hashes stable
            // between runs of the same code.
            int hashCode = 42277347;
            // Each step multiplies the running value by the same constant before adding the next
            // field's hash, so field order counts: swapping the name and the classification values
            // gives a different hash. Overflow wraps in the default unchecked context rather than
            // throwing.
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(FirmenName);
            // A null string hashes to 0 through EqualityComparer<string?>.Default, so an unset tax
            // ID only multiplies the running value and adds nothing.
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(UmsatzsteuerIdentifikationsNummer);
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(FirmenKlassifizierung);
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(FirmenGewerbe);
            // The nullable turnover uses its own comparer; a null value hashes to 0, like an unset
            // string.
            hashCode = hashCode * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(GeplanterJahresUmsatzInEuro);
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(ExterneOrganisationsKennung);
            // With every field null, the result is just the seed times the constant six times,
            // wrapped to 32 bits.
            return hashCode;
        }

        /// <summary>Equality operator</summary>
        public static bool operator ==(Firma left, Firma right)
            => EqualityComparer<Firma>.Default.Equals(left, right);

        /// <summary>Inequality operator</summary>
        public static bool operator !=(Firma left, Firma right)
            => !(left == right);
    }

}
