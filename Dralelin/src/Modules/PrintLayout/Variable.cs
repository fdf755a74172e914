using Dralelin.Infrastructure.DataObjects;

namespace Dralelin.Modules.PrintLayout;

/// <summary>
/// Variable
/// </summary>
public sealed class Variable : DbEntity<int> {
    /// <summary>
    /// Variable ID
    /// </summary>
    public int VariableId { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string? Name { get; set; }
}
