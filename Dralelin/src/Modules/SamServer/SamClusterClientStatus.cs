/*
 * Readiness of one cluster client, identified by its Uri and carrying a Version string. Equality
 * compares all three properties, and the hash mixes the same three in unchecked arithmetic, so
 * overflow wraps instead of throwing.
 */
namespace Dralelin.Modules.SamServer;

public sealed class SamClusterClientStatus : IEquatable<SamClusterClientStatus>
{
    public string Uri { get; set; }
    public bool IsReady { get; set; }
    public string Version { get; set; }

    public bool Equals(SamClusterClientStatus other)
    {
        // A null other gives false; == on strings compares ordinally and treats two nulls as
        // equal.
        return other is not null &&
               Uri == other.Uri &&
               IsReady == other.IsReady &&
               Version == other.Version;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as SamClusterClientStatus);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            var hash = 33452;
            hash = (hash * -23243) + Uri?.GetHashCode(StringComparison.Ordinal) ?? 0;
            hash = (hash * -23243) + IsReady.GetHashCode();
            hash = (hash * -23243) + Version?.GetHashCode(StringComparison.Ordinal) ?? 0;

            return hash;
        }
    }
}
