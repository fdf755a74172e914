/*
 * Filter condition attached to a text block content through TextbausteinInhaltId. Equals and
 * GetHashCode both cover DbOperation and the four fields but not RV, which keeps the two
 * consistent.
 */
using System;
using System.Linq;

using Dralelin.Infrastructure.Database;


namespace Dralelin.Modules.DralelinStamm;

public class DruckTextbausteinFilter : DbEntity
{
    public int TextbausteinInhaltId { get; set; }
    public string FilterKey { get; set; }
    public string FilterBezeichnung { get; set; }
    public string FilterValue { get; set; }

    public override bool Equals(object obj)
    {
        return obj is DruckTextbausteinFilter filter
            && DbOperation == filter.DbOperation &&
               TextbausteinInhaltId == filter.TextbausteinInhaltId &&
               FilterKey == filter.FilterKey &&
               FilterBezeichnung == filter.FilterBezeichnung &&
               FilterValue == filter.FilterValue;
    }

    /// <summary>
    /// Copies all fields and places RV in a new array, so changing the clone's RV does not affect
    /// the original. A null RV makes ToArray throw.
    /// </summary>
    public DruckTextbausteinFilter DeepClone()
    {
        return new()
        {
            TextbausteinInhaltId = TextbausteinInhaltId,
            FilterKey = FilterKey,
            FilterBezeichnung = FilterBezeichnung,
            FilterValue = FilterValue,
            DbOperation = DbOperation,
            RV = RV.ToArray()
        };
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(DbOperation, TextbausteinInhaltId, FilterKey, FilterBezeichnung, FilterValue);
    }
}
