/*
 * Serializable snapshot of one Sam: org, number, validity start and expiry, two counters,
 * KaVersion, security level, three flags, and the slot it sits in. Equality and the hash use the
 * same eleven properties, so equal instances hash alike, and SamSlot takes part in neither.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Modules.SamServer;

/// <summary>
/// With DataContractSerializer, only members marked DataMember are written, and all twelve
/// properties here carry the attribute.
/// </summary>
[DataContract]
public sealed class SamInfo : IEquatable<SamInfo>
{
    [DataMember]
    public ushort OrgId { get; set; }

    [DataMember]
    public string Nummer { get; set; }

    [DataMember]
    public DateTime GueltigkeitsBeginn { get; set; }

    [DataMember]
    public DateTime VerfallsDatum { get; set; }

    [DataMember]
    public uint Transaktionszaehler { get; set; }

    [DataMember]
    public uint LoadKeyZaehler { get; set; }

    [DataMember]
    public string KaVersion { get; set; }

    [DataMember]
    public int SecurityLevel { get; set; }

    [DataMember]
    public bool AufSperrliste { get; set; }

    [DataMember]
    public bool BetreiberSchluesselGeladen { get; set; }

    [DataMember]
    public bool ZSamZertifikatGeladen { get; set; }

    /// <summary>
    /// This property is serialized, but Equals and GetHashCode ignore it, so the same Sam seen in
    /// two different slots still compares equal.
    /// </summary>
    [DataMember]
    public SamSlotBase SamSlot { get; set; }

    public bool Equals(SamInfo other)
    {
        if (other is null)
        {
            return false;
        }

        // DateTime == compares ticks only, so two dates that differ only in Kind count as equal.
        return OrgId == other.OrgId
               && Nummer == other.Nummer
               && GueltigkeitsBeginn == other.GueltigkeitsBeginn
               && VerfallsDatum == other.VerfallsDatum
               && Transaktionszaehler == other.Transaktionszaehler
               && LoadKeyZaehler == other.LoadKeyZaehler
               && KaVersion == other.KaVersion
               && SecurityLevel == other.SecurityLevel
               && AufSperrliste == other.AufSperrliste
               && BetreiberSchluesselGeladen == other.BetreiberSchluesselGeladen
               && ZSamZertifikatGeladen == other.ZSamZertifikatGeladen;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as SamInfo);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            // The seed is multiplied by -23243 before each field is added; unchecked lets the
            // value wrap on overflow instead of throwing.
            var hash = 768443;
            hash = (hash * -23243) + OrgId.GetHashCode();
            hash = (hash * -23243) + Nummer?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + GueltigkeitsBeginn.GetHashCode();
            hash = (hash * -23243) + VerfallsDatum.GetHashCode();
            hash = (hash * -23243) + Transaktionszaehler.GetHashCode();
            hash = (hash * -23243) + LoadKeyZaehler.GetHashCode();
            hash = (hash * -23243) + KaVersion?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + SecurityLevel.GetHashCode();
            hash = (hash * -23243) + AufSperrliste.GetHashCode();
            hash = (hash * -23243) + BetreiberSchluesselGeladen.GetHashCode();
            hash = (hash * -23243) + ZSamZertifikatGeladen.GetHashCode();

            return hash;
        }
    }
}
