/*
 * Serializable slot record implementing ISamSlot, with an id, a number, an inserted flag and an
 * overridable Enabled flag. The copy constructor takes these four values from any ISamSlot.
 * Equality and the hash use the same four properties.
 */
using System.Runtime.Serialization;
using Briraria;

namespace Dralelin.Modules.SamServer;

[DataContract]
public class SamSlotBase : ISamSlot, IEquatable<SamSlotBase>
{
    [DataMember]
    public string Id { get; set; }

    [DataMember]
    public int Number { get; set; }

    [DataMember]
    public bool IsSamInserted { get; set; }

    [DataMember]
    public virtual bool Enabled { get; set; }

    /// <summary>
    /// A null samSlot throws NullReferenceException on the first property access.
    /// </summary>
    public SamSlotBase(ISamSlot samSlot)
    {
        Id = samSlot.Id;
        Number = samSlot.Number;
        IsSamInserted = samSlot.IsSamInserted;
        // Enabled is virtual, so in a derived type this assignment calls the override before the
        // derived constructor body runs.
        Enabled = samSlot.Enabled;
    }

    public SamSlotBase()
    {
    }

    public bool Equals(SamSlotBase other)
    {
        if (other is null)
        {
            return false;
        }

        return Id == other.Id &&
               Number == other.Number &&
               IsSamInserted == other.IsSamInserted &&
               Enabled == other.Enabled;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as SamSlotBase);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            var hash = 768443;
            hash = (hash * -23243) + Id?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + Number.GetHashCode();
            hash = (hash * -23243) + IsSamInserted.GetHashCode();
            hash = (hash * -23243) + Enabled.GetHashCode();
            return hash;
        }
    }
}
