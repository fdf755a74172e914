/*
 * Text block owned by a Mandant, holding content variants (Inhalte) and the template kinds it
 * applies to. DeepClone copies the whole tree, so a copy can be edited and then compared with the
 * original. Equals compares DbOperation, the scalar fields and both lists element by element, but
 * ignores the row version RV. EqualsWithRV adds the RV check on top of that. The == and !=
 * operators go through Equals, so they compare by value rather than by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Database;

using Briraria;

namespace Dralelin.Modules.DralelinStamm;

public sealed class DruckTextbaustein : DbEntity, ICloner<DruckTextbaustein>, IEquatable<DruckTextbaustein>
{
    public string DruckTextbausteinId { get; set; }
    public int MandantId { get; set; }
    public string Bezeichnung { get; set; }
    public List<DruckTextbausteinInhalt> Inhalte { get; set; }

    public List<DruckTemplateArt> DruckTemplateArten { get; set; }

    /// <summary>
    /// Each Inhalt and each template kind is cloned through its own DeepClone, and RV is copied
    /// into a new array. RV.ToArray requires a non-null RV.
    /// </summary>
    public DruckTextbaustein DeepClone()
    {
        return new DruckTextbaustein
        {
            MandantId = this.MandantId,
            DruckTextbausteinId = this.DruckTextbausteinId,
            Bezeichnung = this.Bezeichnung,
            Inhalte = this.Inhalte?.Select(inhalt => inhalt.DeepClone()).ToList(),
            DruckTemplateArten = this.DruckTemplateArten?.Select(templateArt => templateArt.DeepClone()).ToList(),
            DbOperation = this.DbOperation,
            RV = this.RV.ToArray()
        };
    }

    public override bool Equals(object obj)
    {
        if (obj is DruckTextbaustein other)
        {
            bool inhalteEquals;
            // When both lists are present, SequenceEqual compares them in order using each
            // element's Equals override. Two null lists count as equal. A null list never equals
            // an empty list.
            if (this.Inhalte is not null && other.Inhalte is not null)
            {
                inhalteEquals = this.Inhalte.SequenceEqual(other.Inhalte);
            }
            else
            {
                inhalteEquals = this.Inhalte is null && other.Inhalte is null;
            }

            bool templateArtenEquals;
            if (this.DruckTemplateArten is not null && other.DruckTemplateArten is not null)
            {
                templateArtenEquals = this.DruckTemplateArten.SequenceEqual(other.DruckTemplateArten);
            }
            else
            {
                templateArtenEquals = this.DruckTemplateArten is null && other.DruckTemplateArten is null;
            }

            return this.DbOperation == other.DbOperation &&
                this.DruckTextbausteinId == other.DruckTextbausteinId &&
                this.MandantId == other.MandantId &&
                this.Bezeichnung == other.Bezeichnung &&
                inhalteEquals &&
                templateArtenEquals;
        }

        return false;
    }

    /// <summary>
    /// Repeats the Equals checks and additionally requires the same RV. That means either the same
    /// reference, which includes both being null, or identical bytes; a single null RV makes the
    /// result false.
    /// </summary>
    public bool EqualsWithRV(object obj)
    {
        if (obj is DruckTextbaustein other)
        {
            bool inhalteEquals;
            if (this.Inhalte is not null && other.Inhalte is not null)
            {
                inhalteEquals = this.Inhalte.SequenceEqual(other.Inhalte);
            }
            else
            {
                inhalteEquals = this.Inhalte is null && other.Inhalte is null;
            }

            bool templateArtenEquals;
            if (this.DruckTemplateArten is not null && other.DruckTemplateArten is not null)
            {
                templateArtenEquals = this.DruckTemplateArten.SequenceEqual(other.DruckTemplateArten);
            }
            else
            {
                templateArtenEquals = this.DruckTemplateArten is null && other.DruckTemplateArten is null;
            }

            return this.DbOperation == other.DbOperation &&
                this.DruckTextbausteinId == other.DruckTextbausteinId &&
                this.MandantId == other.MandantId &&
                this.Bezeichnung == other.Bezeichnung &&
                (this.RV == other.RV || (this.RV is not null && other.RV is not null && this.RV.SequenceEqual(other.RV))) &&
                inhalteEquals &&
                templateArtenEquals;
        }

        return false;
    }

    /// <summary>
    /// Delegates to Equals(object), which returns false for a null argument.
    /// </summary>
    public bool Equals(DruckTextbaustein other)
    {
        return Equals(other as object);
    }

    /// <summary>
    /// The hash covers only the scalar fields that Equals also compares, so equal instances always
    /// hash alike. Instances that differ only in their lists collide.
    /// </summary>
    public override int GetHashCode()
    {
        return HashCode.Combine(DbOperation, DruckTextbausteinId, MandantId, Bezeichnung);
    }

    public static bool operator ==(DruckTextbaustein left, DruckTextbaustein right)
    {
        // The default comparer returns true when both sides are null and false when exactly one is
        // null. Otherwise it calls Equals(DruckTextbaustein), so comparing against null never
        // throws.
        return EqualityComparer<DruckTextbaustein>.Default.Equals(left, right);
    }

    public static bool operator !=(DruckTextbaustein left, DruckTextbaustein right)
    {
        return !(left == right);
    }
}
