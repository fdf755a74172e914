namespace Prinevik.Models;

/// <summary>
/// Base of the records a BetriebRepository stores; the Id is set on insert when it is null.
/// </summary>
public abstract class BetriebStructure
{
    public string Id { get; set; }
}
