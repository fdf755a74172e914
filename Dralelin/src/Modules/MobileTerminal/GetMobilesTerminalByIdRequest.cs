#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request retrieving the MobileTerminal with the given id
    /// </summary>
    public sealed class GetMobilesTerminalByIdRequest
    {
        /// <summary>
        /// ID of the MobilesTerminales
        /// </summary>
        public int Id { get; set; }
    }
}
