#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request retrieving MobileTerminals matching the search criteria
    /// </summary>
    public sealed class GetMobileTerminalsRequest
    {
        /// <summary>
        /// The Mandant whose terminals are to be listed.
        /// </summary>
        public int MandantId { get; set; }
    }
}
