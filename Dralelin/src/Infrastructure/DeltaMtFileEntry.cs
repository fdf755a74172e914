/*
 * Pairs a mobile terminal file key with an integer version.
 */
using Dralelin.Modules.MobileTerminal;

namespace Dralelin.Infrastructure
{
    public sealed class DeltaMtFileEntry
    {
        public MtFileKey Key { get; set; }
        public int Version { get; set; }
    }
}
