using System;
using System.Collections.Generic;

namespace Dralelin.Modules.DokumentenArchiv
{
  /// <summary>
  /// Equality ignores RV, so two fields with different RV bytes but the same id, text, preview and
  /// category count as equal.
  /// </summary>
  public sealed class MergeField : IEquatable<MergeField>
  {
    public string MergeFieldId { get; set; }

    
    public string Bezeichnung { get; set; }

    public string Vorschauwert { get; set; }

    public byte[] RV { get; set; }

    /// <summary>
    /// Gets or sets the kategorie.
    /// </summary>
    /// <value>The kategorie.</value>
    public MergeFieldKategorie Kategorie { get; set; }

    

    /// <summary>
    /// Determines whether the current object is equal to a specified object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// <see langword="true" /> if the current object is equal to the <paramref name="obj" /> parameter; otherwise, <see langword="false" />.
    /// </returns>
    public override bool Equals(object obj)
    {
      var buchungsSatz = obj as MergeField;
      return buchungsSatz != null && Equals(buchungsSatz);
    }

    /// <summary>
    /// Test auf Gleicheit eines anderen mit diesem Objekt.
    /// </summary>
    /// <param name="other">Das Vergleichsobjekt.</param>
    /// <returns>True wenn gleich, false sonst.</returns>
    public bool Equals(MergeField other)
    {
      // A null Kategorie equals only another null Kategorie; otherwise the category's own Equals
      // decides.
      return
      other != null &&
        MergeFieldId == other.MergeFieldId &&
        Bezeichnung == other.Bezeichnung &&
        Vorschauwert == other.Vorschauwert &&
        (Kategorie == null ? other.Kategorie == null : Kategorie.Equals(other.Kategorie));
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object" />.
    /// </returns>
    public override int GetHashCode()
    {
      // Each step multiplies by a fixed factor and adds the next member hash; overflow wraps
      // silently because the project does not run checked arithmetic here.
      int hashCode = 1646073279;
      hashCode = hashCode * -1521134295 +
          EqualityComparer<string>.Default.GetHashCode(MergeFieldId);
      hashCode = hashCode * -1521134295 +
                 EqualityComparer<string>.Default.GetHashCode(Bezeichnung);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Vorschauwert);
      // A null Kategorie adds nothing, so it hashes the same as skipping the category, which stays
      // consistent with Equals.
      if (Kategorie != null)
      {
        hashCode = hashCode * -1521134295 + Kategorie.GetHashCode();
      }
      return hashCode;
    }
  }
}
