/*
 * Holds a contact's private, business and mobile phone numbers, a fax number and two e-mail
 * addresses, stored under MessagePack integer keys 0 to 5 with length limits and display names.
 * Equality compares all six strings ordinally, and GetHashCode mixes the same six values in
 * declaration order, so equal contacts always hash alike. The == operator goes through
 * EqualityComparer<Kontakt>.Default, which handles null operands. ToString lists only the filled
 * values, and Clone copies all six into a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dralelin.DataTransferObjects;
using Briraria;
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Kontaktdaten.
/// </summary>
[MessagePackObject(false)]
public sealed class Kontakt : ICloneable<Kontakt>, ICloneable, IEquatable<Kontakt>
{
    /// <summary>
    /// Private Telefonnummer
    /// </summary>
    [MessagePack.Key(0)]
    [LocalizedStringLength(50)]
    [Display(Name = "Telefon - Privat")]
    public string? TelefonNummerPrivat { get; set; }

    /// <summary>
    /// Geschäfliche Telefonnummer
    /// </summary>
    [MessagePack.Key(1)]
    [LocalizedStringLength(50)]
    [Display(Name = "Telefon - Firma")]
    public string? TelefonNummerFirma { get; set; }

    /// <summary>
    /// Mobile Telefonnummer
    /// </summary>
    [MessagePack.Key(2)]
    [LocalizedStringLength(50)]
    [Display(Name = "Telefon - Mobil")]
    public string? TelefonNummerMobil { get; set; }

    /// <summary>
    /// Telefax-Nummer
    /// </summary>
    [MessagePack.Key(3)]
    [LocalizedStringLength(50)]
    [Display(Name = "Fax")]
    public string? FaxNummer { get; set; }

    /// <summary>
    /// Email-Adresse
    /// </summary>
    [MessagePack.Key(4)]
    [Display(Name = "E-Mail")]
    [LocalizedStringLength(255)]
    public string? Email { get; set; }

    /// <summary>
    /// weitere Email-Adresse
    /// </summary>
    [MessagePack.Key(5)]
    [LocalizedStringLength(255)]
    [Display(Name = "E-Mail 2")]
    public string? Email2 { get; set; }

    /// <inheritdoc/>
    public override string ToString()
    {
        // The array fixes the output order: both e-mails, then fax, business, mobile and private
        // phone. Null and empty entries are dropped, but whitespace-only values are kept.
        var ausgabe = new string?[]
                      {
                          Email, Email2, FaxNummer, TelefonNummerFirma, TelefonNummerMobil, TelefonNummerPrivat
                      }.Where(k => !string.IsNullOrEmpty(k));

        // For example, Email "x" and FaxNummer "y" with everything else empty give "x; y". When
        // all six are empty, Join returns an empty string.
        return string.Join("; ", ausgabe);
    }

    /// <summary>
    /// Kopiert die <see cref="Kontakt"/>.
    /// </summary>
    /// <returns>eine Kopie.</returns>
    public Kontakt Clone() => new()
    {
        TelefonNummerPrivat = TelefonNummerPrivat,
        TelefonNummerFirma = TelefonNummerFirma,
        TelefonNummerMobil = TelefonNummerMobil,
        FaxNummer = FaxNummer,
        Email = Email,
        Email2 = Email2
    };

    #region ICloneable implementation

    /// <summary>
    /// The untyped ICloneable copy delegates to the typed Clone, so both paths return identical
    /// copies.
    /// </summary>
    object ICloneable.Clone() => Clone();
    #endregion

    #region IEquatable<Kontakt> implementation

    /// <inheritdoc />
    public override bool Equals(object? obj)
        => Equals(obj as Kontakt);

    /// <inheritdoc />
    public bool Equals(Kontakt? other)
        => other is not null
           && TelefonNummerPrivat == other.TelefonNummerPrivat
           && TelefonNummerFirma == other.TelefonNummerFirma
           && TelefonNummerMobil == other.TelefonNummerMobil
           && FaxNummer == other.FaxNummer
           && Email == other.Email
           && Email2 == other.Email2;

    /// <inheritdoc />
    /// <summary>
    /// Gibt einen Wert zurück, der als Hash-Code für diesen Typ genutzt wird.
    /// </summary>
    /// <returns>den aus den Kontaktdaten berechneten Hashcode</returns>
    public override int GetHashCode()
    {
        // Fixed starting value for the multiply-and-add hash.
        var hashCode = 1724333840;
        // Every step multiplies by the same constant before adding, so the order of the fields
        // shapes the result. Overflow wraps silently in the default unchecked context.
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(TelefonNummerPrivat);
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(TelefonNummerFirma);
        // A null number hashes to 0 through EqualityComparer<string?>.Default and adds nothing at
        // its step.
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(TelefonNummerMobil);
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(FaxNummer);
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Email);
        hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Email2);
        // The fields mixed here are the same six that Equals compares, which keeps the two
        // consistent.
        return hashCode;
    }

    /// <summary>Equality operator</summary>
    public static bool operator ==(Kontakt left, Kontakt right)
        => EqualityComparer<Kontakt>.Default.Equals(left, right);

    /// <summary>Inequality operator</summary>
    public static bool operator !=(Kontakt left, Kontakt right)
        => !(left == right);
    #endregion
}
