/*
 * Holds a post-office-box address with value semantics: copying, equality and hashing all go
 * through Nummer, Land, Postleitzahl and Ort, and ToString joins them into one display line.
 */
using Briraria;
using Briraria.Domain.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Postfachadresse
  /// </summary>
  public sealed class Postfach : ICloneable<Postfach>, ICloneable, IEquatable<Postfach>
  {
    /// <summary>
    /// Postfachnummer
    /// </summary>
    [LocalizedStringLength(10)]
    public string Nummer { get; set; }

    /// <summary>
    /// Land
    /// </summary>
    public Land Land { get; set; }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    [LocalizedStringLength(10)]
    public string Postleitzahl { get; set; }

    /// <summary>
    /// Ort
    /// </summary>
    [LocalizedStringLength(50)]
    public string Ort { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
      // Parts are joined with single spaces, and an empty Postleitzahl or Ort is skipped; Nummer
      // "12", Postleitzahl "", Ort "Bonn" and Land null give "12 Bonn".
      StringBuilder sb = new();
      sb.Append(this.Nummer);
      if (!string.IsNullOrEmpty(this.Postleitzahl))
      {
        sb.Append(' ');
        sb.Append(this.Postleitzahl);
      }

      if (!string.IsNullOrEmpty(this.Ort))
      {
        sb.Append(' ');
        sb.Append(this.Ort);
      }

      if (this.Land != null)
      {
        sb.Append(' ');
        // The country is shown by its Description.
        sb.Append(this.Land.Description);
      }

      return sb.ToString();
    }

    /// <inheritdoc />
    public Postfach Clone()
    {
      // Land is copied through its own Clone rather than shared by reference, and stays null when
      // null.
      return new Postfach
      {
        Nummer = Nummer,
        Land = Land?.Clone(),
        Postleitzahl = Postleitzahl,
        Ort = Ort
      };
    }

    /// <inheritdoc />
    object ICloneable.Clone()
    {
      // The non-generic ICloneable path returns the same typed copy.
      return Clone();
    }

    #region Overrides of Object

    /// <inheritdoc />
    public override bool Equals(object obj)
    {
      return Equals(obj as Postfach);
    }

    /// <inheritdoc />
    public bool Equals(Postfach other)
    {
      // Whether two Land values match is decided by Land's own equality.
      return other != null && Nummer == other.Nummer && EqualityComparer<Land>.Default.Equals(Land, other.Land) &&
        Postleitzahl == other.Postleitzahl && Ort == other.Ort;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
      // Mixes the same four fields Equals compares; a null string or null Land contributes 0.
      return (((unchecked(254147053 * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Nummer)) * -1521134295 +
        EqualityComparer<Land>.Default.GetHashCode(Land)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Postleitzahl)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Ort);
    }

    public static bool operator ==(Postfach left, Postfach right)
    {
      // Null on either side is handled by EqualityComparer.Default before Equals is called.
      return EqualityComparer<Postfach>.Default.Equals(left, right);
    }

    public static bool operator !=(Postfach left, Postfach right)
    {
      return !(left == right);
    }
    #endregion
  }
}
