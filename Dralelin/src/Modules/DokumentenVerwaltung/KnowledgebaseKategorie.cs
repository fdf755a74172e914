/*
 * Defines knowledge base categories and KnowledgebaseKategorieAbteilung, which links a category to
 * an Abteilung with a flag for whether it is assigned. Category equality and hashing use only Id,
 * Bezeichnung (ordinal, case-sensitive), SortOrder and Aktiv; the department assignments are left
 * out.
 */
using Dralelin.Infrastructure.Database;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.DokumentenVerwaltung;

/// <summary>Kategorie der Wissensdatenbank.</summary>
public sealed class KnowledgebaseKategorie : DbEntity, IEquatable<KnowledgebaseKategorie>
{
    public int Id { get; set; }

    public string Bezeichnung { get; set; }

    public int? SortOrder { get; set; }


    public bool Aktiv { get; set; }


    public List<KnowledgebaseKategorieAbteilung> AbteilungZuweisung { get; set; }


    /// <summary>
    /// Hashes the same four fields that Equals compares, so equal categories land in the same
    /// bucket of a set or dictionary.
    /// </summary>
    public override int GetHashCode() =>
        HashCode.Combine(Id, Bezeichnung, SortOrder, Aktiv);

    public bool Equals(KnowledgebaseKategorie other) =>
        other != null && Id == other.Id && string.Equals(Bezeichnung, other.Bezeichnung) &&
        SortOrder.Equals(other.SortOrder) && Aktiv == other.Aktiv;

    public override bool Equals(object obj) =>
        Equals(obj as KnowledgebaseKategorie);
}

/// <summary>Abteilungs-Zuweisung einer Wissensdatenbank-Kategorie.</summary>
public class KnowledgebaseKategorieAbteilung : DbEntity
{

    /// <summary>Kategorie.</summary>
    public KnowledgebaseKategorie KnowledgebaseKategorie { get; set; }


    /// <summary>Abteilung.</summary>
    public Abteilung Abteilung { get; set; }


    /// <summary>Ist der Abteilung diese Kategorie zugewiesen.</summary>
    public bool Zugewiesen { get; set; }
}
