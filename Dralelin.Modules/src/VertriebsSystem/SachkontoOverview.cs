namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.ComponentModel;
using Infrastructure.Database;

/// <summary>
/// Bundled ALLE wichtigen Informationen der Sachkonto als .NET Referencetype. Dieser
/// DataTransferObject wird benutzt für die
/// den Informationsaustausch zwischen Clients
/// </summary>
public sealed class SachkontoOverview : DbEntity
{
    /// <summary>
    /// Ruft ID ab oder legt sie fest.
    /// </summary>
    [DisplayName("Id")]
    public Int32 SachkontoId { get; set; }

    /// <summary>
    /// Ruft die Sachkonto Bezeichnung ab.
    /// </summary>
    public String Bezeichnung { get; set; } = String.Empty;
}
