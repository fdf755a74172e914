using System;

namespace Dralelin.Modules.VertriebsSystem
{
  /// <summary>
  /// Schlüssel für das Domain Objekt KontoVerbindung
  /// </summary>
  public sealed class KontoVerbindungKey : IEquatable<KontoVerbindungKey>
  {
    /// <summary>Ruft den Kundenschlüssel ab.</summary>
    public KundeKey KundeKey { get; set; }

    /// <summary>SEPA-Gruppierung</summary>
    public char SepaGruppierung { get; set; }

    /// <summary>Gibt an, ob das aktuelle Objekt gleich einem anderen Objekt vom gleichen Typ ist.</summary>
    /// <param name="other">Das Objekt, das mit diesem Objekt verglichen werden soll.</param>
    /// <returns>true, wenn das aktuelle Objekt gleich dem anderen Parameter ist, andernfalls false.</returns>
    public bool Equals(KontoVerbindungKey other)
    {
      // If other is null, its SepaGruppierung reads as null and differs from any char, so the &&
      // stops before other.KundeKey is dereferenced.
      return other?.SepaGruppierung == this.SepaGruppierung && other.KundeKey == this.KundeKey;
    }

    /// <summary>Gibt an, ob das aktuelle Objekt gleich einem anderen Objekt vom gleichen Typ ist</summary>
    /// <param name="obj">Das Objekt, das mit diesem Objekt verglichen werden soll.</param>
    /// <returns>true, wenn das angegebene Objekt dem aktuellen Objekt entspricht, andernfalls false.</returns>
    public override bool Equals(object obj)
    {
      return Equals(obj as KontoVerbindungKey);
    }

    /// <summary>Dient als Hashfunktion für einen bestimmten Typ.</summary>
    /// <returns>Ein Hashcode für das aktuelle Objekt.</returns>
    public override int GetHashCode()
    {
      // Uses the same two fields as Equals, so equal keys hash equally.
      return HashCode.Combine(this.KundeKey, this.SepaGruppierung);
    }
  }
}
