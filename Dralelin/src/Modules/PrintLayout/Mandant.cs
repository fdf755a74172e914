using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Mandant
/// </summary>
public sealed class Mandant : DbEntity<int> {
    /// <summary>
    /// Mandant ID
    /// </summary>
    public int MandantId { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string? Name { get; set; }
}
