/*
 * Describes a Sam hub by Url, serial number, hardware and firmware versions, two temperature
 * readings and its slots, and implements ISamHub. Equality compares all seven properties, the slot
 * arrays through ContentEqual. The hash leaves SamSlots out, so it only narrows the comparison,
 * and equal hubs still hash alike.
 */
using Briraria;

namespace Dralelin.Modules.SamServer;

public sealed class SamHubInfo : ISamHub, IEquatable<SamHubInfo>
{
    public string Url { get; set; }
    public string SerialNumber { get; set; }
    public string HardwareVersion { get; set; }
    public string FirmwareVersion { get; set; }
    public int Temperature1 { get; set; }
    public int Temperature2 { get; set; }
    public SamSlotBase[] SamSlots { get; set; }

    public bool Equals(SamHubInfo other)
    {
        if (other is null)
        {
            return false;
        }

        // The temperatures are part of equality, so two snapshots of the same hub compare unequal
        // as soon as either reading changes.
        return SerialNumber == other.SerialNumber
               && HardwareVersion == other.HardwareVersion
               && FirmwareVersion == other.FirmwareVersion
               && Temperature1 == other.Temperature1
               && Temperature2 == other.Temperature2
               && Url == other.Url
               && SamSlots.ContentEqual(other.SamSlots);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as SamHubInfo);
    }

    /// <summary>
    /// Each step multiplies the running value by -23243 and then adds the next field; unchecked
    /// lets these products wrap on overflow.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            var hash = 174323;
            hash = (hash * -23243) + SerialNumber?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + HardwareVersion?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + FirmwareVersion?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + Temperature1.GetHashCode();
            hash = (hash * -23243) + Temperature2.GetHashCode();
            hash = (hash * -23243) + Url?.GetHashCode(StringComparison.Ordinal) ?? 0;

            return hash;
        }
    }
}
