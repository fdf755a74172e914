namespace Briraria.Diagnostics;

/// <summary>
/// Repräsentiert einen Bezeichner für ein bestimmtes Ereignis, der gleichmäßig verwendet werden kann
/// über das Protokollierungssystem.
/// </summary>
/// <param name="id">Die numerische Ereignis-ID.</param>
/// <param name="name">Der Name des Ereignisses, wenn angegeben, andernfalls null.</param>
public class EventId(int id, string name)
{
    /// <summary>
    /// Ruft die numerische Ereignis-ID ab.
    /// </summary>
    public int Id { get; } = id;

    /// <summary>
    /// Ruft den Namen des Ereignisses ab, wenn angegeben, andernfalls null.
    /// </summary>
    public string Name { get; } = name;
}
