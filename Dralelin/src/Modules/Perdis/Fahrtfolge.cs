namespace Dralelin.Modules.Perdis;

using System;
using System.Collections.Generic;
using Briraria;

/// <summary>
/// Repräsentiert eine einzelne Folge einer Verbindungsfahrt.
/// </summary>
public sealed class Fahrtfolge : IEquatable<Fahrtfolge>, ICloner<Fahrtfolge>
{
    /// <summary>
    /// Gets oder sets ein fortlaufende Id für die instanz.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets die Auftragsid.
    /// </summary>
    public Guid AuftragId { get; set; }

    /// <summary>
    /// Gets or sets die Streckenlänge in Metern.
    /// </summary>
    public int? StreckenLaengeInMetern { get; set; }

    /// <summary>
    /// Gets or sets die Dauer.
    /// </summary>
    public Dauer? Dauer { get; set; }

    /// <summary>
    /// Gets or sets die Strecke Val.
    /// </summary>
    public Strecke? Strecke { get; set; }

    /// <summary>
    /// Deep Clone Methode für die gleiche Klasse.
    /// </summary>
    /// <returns>Ein tiefes Klon-Objekt.</returns>
    public Fahrtfolge DeepClone() =>
        new()
        {
            Id = this.Id,
            AuftragId = this.AuftragId,
            StreckenLaengeInMetern = this.StreckenLaengeInMetern,
            Dauer = this.Dauer?.DeepClone(),
            Strecke = this.Strecke?.DeepClone(),
        };

    /// <summary>
    /// Vergleichsoperator.
    /// </summary>
    /// <param name="other">Andere Instanz, welche verglichen werden soll.</param>
    /// <returns>True, wenn die beiden Instanzen inhaltsgleich sind, sonst False.</returns>
    public bool Equals(Fahrtfolge? other)
    {
        // This test calls the overloaded == operator, which goes through EqualityComparer and then
        // back into this Equals with a null argument. That ends here because the null check on the
        // other side is the first thing evaluated.
        if (other == null)
        {
            return false;
        }

        // Id and AuftragId are not compared, so two segments of different orders with the same
        // length, duration and route count as equal and hash alike. Dauer and Strecke are compared
        // with their own == operators, so two null values are equal.
        return this.StreckenLaengeInMetern == other.StreckenLaengeInMetern &&
               this.Dauer == other.Dauer &&
               this.Strecke == other.Strecke;
    }

    /// <summary>
    /// Vergleichsoperator.
    /// </summary>
    /// <param name="obj">Andere Instanz, welche verglichen werden soll.</param>
    /// <returns>True, wenn die beiden Instanzen inhaltsgleich sind, sonst False.</returns>
    public override bool Equals(object? obj) => this.Equals(obj as Fahrtfolge);

    /// <summary>
    /// Erzeugt einen HashCode aus allen überschriebenen Properties.
    /// </summary>
    /// <returns>HashCode-Result.</returns>
    public override int GetHashCode() => HashCode.Combine(this.StreckenLaengeInMetern, this.Dauer, this.Strecke);

    /// <summary>
    /// Gleichwertigkeitsoperator.
    /// </summary>
    /// <param name="fahrtfolge1">Erste Aufzählung, welche verglichen werden soll.</param>
    /// <param name="fahrtfolge2">Zweite Aufzählung, welche verglichen werden soll.</param>
    /// <returns>True, wenn die beiden Instanzen inhaltsgleich sind, sonst False.</returns>
    public static bool operator ==(Fahrtfolge? fahrtfolge1, Fahrtfolge? fahrtfolge2) => EqualityComparer<Fahrtfolge?>.Default.Equals(fahrtfolge1, fahrtfolge2);

    /// <summary>
    /// Ungleichwertigkeitsopertor.
    /// </summary>
    /// <param name="fahrtfolge1">Erste Aufzählung, welche verglichen werden soll.</param>
    /// <param name="fahrtfolge2">Zweite Aufzählung, welche verglichen werden soll.</param>
    /// <returns>True, wenn die beiden Instanzen nicht inhaltsgleich sind, sonst False.</returns>
    public static bool operator !=(Fahrtfolge? fahrtfolge1, Fahrtfolge? fahrtfolge2) => !(fahrtfolge1 == fahrtfolge2);
}
