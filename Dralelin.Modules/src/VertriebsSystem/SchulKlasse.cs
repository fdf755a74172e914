namespace Dralelin.Modules.VertriebsSystem;

using System;

/// <summary>
/// Modellierte die Abbildung der SchulKlassen
/// </summary>
public sealed class SchulKlasse
{
    /// <summary>
    /// Ruft die Klasse ab oder legt sie fest.
    /// </summary>
    public String? Klasse { get; set; }

    /// <summary>
    /// Ruft die KlassenStufe ab oder legt sie fest.
    /// </summary>
    public String? KlassenStufe { get; set; }

    /// <summary>
    /// Stellt fest, ob dieser Schulklasse mit einem anderen gleich ist.
    /// </summary>
    /// <param name="klassenInformation">Die mit diesem Schulklasse zu vergleichende Schulklasse.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebene Schulklasse gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(SchulKlasse? klassenInformation) => 
        klassenInformation?.Klasse?.Equals(Klasse, StringComparison.Ordinal) ?? false;
}
