#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request creating a MobileTerminal
    /// </summary>
    public sealed class CreateMobilesTerminalRequest
    {
        /// <summary>
        /// Properties of the MobilesTerminales
        /// </summary>
        public MobilesTerminal? MobilesTerminal { get; set; }
    }
}
