/*
 * Represents a knowledge base tag whose whole identity is its string Id. Equality compares Ids
 * ordinally, so "PDF" and "pdf" are different tags, and the hash comes from Id alone, consistent
 * with that comparison.
 */
using Dralelin.Infrastructure.Database;

namespace Dralelin.Modules.DokumentenVerwaltung;

/// <summary>Stichwort der Wissensdatenbank.</summary>
public sealed class KnowledgebaseTag : DbEntity, IEquatable<KnowledgebaseTag>
{
    public string Id { get; set; }


    public bool Equals(KnowledgebaseTag other) =>
        other != null && string.Equals(Id, other.Id, StringComparison.Ordinal);

    public override bool Equals(object obj) =>
        Equals(obj as KnowledgebaseTag);

    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(Id);
        return hashCode.ToHashCode();
    }
}
