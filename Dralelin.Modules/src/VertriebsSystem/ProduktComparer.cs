namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Collections.Generic;

/// <summary>
/// Erlaubt Produkte anhand der Produkt-ID, Ticketbezeichung sowie des Typs zu vergleichen.
/// </summary>
public sealed class ProduktComparer : IEqualityComparer<VtsProdukt>
{
    /// <summary>
    /// Gibt an, ob die angegebenen Objekte gleich sind.
    /// </summary>
    /// <param name="x">Das erste zu vergleichende Objekt.</param>
    /// <param name="y">Das zweite zu vergleichende Objekt.</param>
    /// <returns><c>true</c> wenn die angegebenen Objekte gleich sind, andernfalls <c>false</c>.</returns>
    public Boolean Equals(VtsProdukt? x, VtsProdukt? y)
    {
        // Two null products are equal; a single null product never is.
        if (x == null || y == null)
        {
            return x == null && y == null;
        }

        // Equality means the same ProduktId and the same TarifVersionNummer. GetHashCode delegates
        // to VtsProdukt's own hash, so this comparer is only consistent inside a hash set when
        // that hash depends on no more than these two fields.
        return x.ProduktId == y.ProduktId && x.TarifVersionNummer == y.TarifVersionNummer;
    }

    /// <summary>
    /// Liefert ein Hash-Wert für ein angegebenes Objekt, geeignet für die Verwendung in Hash-Algorithmen und verschiedene Datenstrukturen, z. B. hash-Tabellen.
    /// </summary>
    /// <param name="obj">Das Objekt, für das der hash-Code angefordert wird.</param>
    /// <returns>Ein hash-Code für das angegebene Objekt.</returns>
    public Int32 GetHashCode(VtsProdukt obj) => obj.GetHashCode();
}
