namespace Dralelin.Modules.Monitor
{
    using System;

    /// <summary>
    /// Rquest Object for getting Mobilteile by MandantId
    /// </summary>
    public class GetMobilteileStatusRequest
    {
        /// <summary>
        /// Gets or sets the mandant id.
        /// </summary>
        public int MandantId { get; set; }
    }
}
