/*
 * One content variant of a text block: a name, a FileId and a list of filters, plus the loaded
 * Dokument. Equals is what DruckTextbaustein uses when it compares its Inhalte lists, and it
 * leaves out InhaltId, Dokument and RV.
 */
using System.Collections.Generic;
using System.Linq;

using Dralelin.Infrastructure.Database;
using Dralelin.Modules.DokumentenArchiv;

namespace Dralelin.Modules.DralelinStamm;

public class DruckTextbausteinInhalt : DbEntity
{
    public int InhaltId { get; set; }

    public int MandantId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Die DokumentenId des Textbausteins.
    /// </summary>
    public int FileId { get; set; }

    public List<DruckTextbausteinFilter> Filters { get; set; }

    public Dokument Dokument { get; set; }

    public override bool Equals(object obj)
    {
        if (obj is DruckTextbausteinInhalt other)
        {
            bool filtersEquals;
            // Both filter lists present means an ordered comparison through
            // DruckTextbausteinFilter.Equals. Both null counts as equal. A null list never equals
            // an empty list.
            if (this.Filters is not null && other.Filters is not null)
            {
                filtersEquals = this.Filters.SequenceEqual(other.Filters);
            }
            else
            {
                filtersEquals = this.Filters is null && other.Filters is null;
            }

            return this.DbOperation == other.DbOperation
                && this.MandantId == other.MandantId
                && this.Name == other.Name
                && this.FileId == other.FileId
                && filtersEquals;
        }

        return false;
    }

    /// <summary>
    /// Clones each filter and copies RV into a new array. Dokument is not copied and stays null in
    /// the clone. A null RV makes ToArray throw.
    /// </summary>
    public DruckTextbausteinInhalt DeepClone()
    {
        return new DruckTextbausteinInhalt
        {
            InhaltId = InhaltId,
            MandantId = MandantId,
            Name = Name,
            FileId = FileId,
            Filters = Filters?.Select(filter => filter.DeepClone()).ToList(),
            DbOperation = DbOperation,
            RV = RV.ToArray()
        };
    }

    /// <summary>
    /// The hash uses only the scalar fields from Equals, so equal instances hash alike regardless
    /// of their filters.
    /// </summary>
    public override int GetHashCode()
    {
        return System.HashCode.Combine(this.DbOperation, this.MandantId, this.Name, this.FileId);
    }
}
