#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request updating MobileTerminals
    /// </summary>
    public sealed class SetMobilesTerminalRequest
    {
        /// <summary>
        /// Properties of the MobilesTerminales
        /// </summary>
        public MobilesTerminal? MobilesTerminal { get; set; }
    }
}
