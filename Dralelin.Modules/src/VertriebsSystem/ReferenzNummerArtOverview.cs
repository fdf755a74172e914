namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.ComponentModel;
using Infrastructure.Database;

/// <summary>
/// Bundled wichtige Informationen der Referenznummerarten als .NET Referenztype. Dieser
/// DataTransferObject wird verwendet für die
/// den Informationstransfer zwischen Clients.
/// </summary>
public sealed class ReferenzNummerArtOverview : DbEntity
{
    /// <summary>
    /// Ruft die Minimale Länge ab oder legt sie fest.
    /// </summary>
    [DisplayName("Minimale Länge")]
    public Int32 MinimaleLaenge { get; set; }

    /// <summary>
    /// Ruft die Maximale Länge ab oder legt sie fest.
    /// </summary>
    [DisplayName("Maximale Länge")]
    public Int32 MaximaleLaenge { get; set; }

    /// <summary>
    /// Ruft den Identifier ab oder legt ihn fest.
    /// </summary>
    [DisplayName("Id")]
    public String ReferenzNummerArtId { get; set; } = String.Empty;

    /// <summary>
    /// Ruft den BEschreibungstext ab oder legt ihn fest.
    /// </summary>
    public String Bezeichnung { get; set; } = String.Empty;
}
