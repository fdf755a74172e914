using System;

namespace Dralelin.Modules.DokumentenArchiv;

/// <summary>
/// Equality and hash use only KategorieId and Bezeichnung; the DbEntity members inherited from the
/// base do not count.
/// </summary>
public sealed class MergeFieldKategorie : DbEntity, IEquatable<MergeFieldKategorie>
{
  /// <summary>
  /// Der Kategorieidentifier.
  /// </summary>
  public string KategorieId { get; set; }
  
  /// <summary>
  /// Gets or sets die Bezeichnung
  /// </summary>
  public string Bezeichnung { get; set; }

  /// <summary>
  /// Determines whether the current object is equal to a specified object.
  /// </summary>
  /// <param name="obj">The object to compare with the current object.</param>
  /// <returns>
  /// <see langword="true" /> if the current object is equal to the <paramref name="obj" /> parameter; otherwise, <see langword="false" />.
  /// </returns>
  public override bool Equals(object obj)
  {
    // A null or foreign-typed argument yields false before the typed Equals runs.
    var buchungsSatz = obj as MergeFieldKategorie;
    return buchungsSatz != null && Equals(buchungsSatz);
  }

  /// <summary>
  /// Test auf Gleicheit eines anderen mit diesem Objekt.
  /// </summary>
  /// <param name="other">Das Vergleichsobjekt.</param>
  /// <returns>True wenn gleich, false sonst.</returns>
  public bool Equals(MergeFieldKategorie other)
  {
    return
      other != null &&
        KategorieId == other.KategorieId &&
        Bezeichnung == other.Bezeichnung;
  }

  /// <summary>
  /// Serves as a hash function for a particular type.
  /// </summary>
  /// <returns>
  /// A hash code for the current <see cref="object" />.
  /// </returns>
  public override int GetHashCode()
  {
    // Uses the same two members as Equals, so equal categories always hash alike; null strings are
    // allowed.
    return HashCode.Combine(KategorieId, Bezeichnung);
  }
}
