using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Umgebung
/// </summary>
public sealed class Umgebung {
    /// <summary>
    /// Umgebung ID
    /// </summary>
    public int UmgebungId { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string? Name { get; set; }
}
