using Briraria.Domain;
using Briraria.Domain.Annotations;
using System;

namespace Dralelin.Modules.VkStorno
{
    /// <summary>
    /// Request zum Stornieren eines Verkaufs.
    /// </summary>
    public class StornoRequestContext
    {
        /// <summary>
        /// Id des Verkaufs.
        /// </summary>
        public Guid VerkaufId { get; set; }

        /// <summary>
        /// Id des Verkaufsnachweises, der gelöscht werden soll (optional)
        /// </summary>
        public Guid VerkaufNachweisId { get; set; }
    }
}
