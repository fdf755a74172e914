using System.Collections.Generic;

#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request for assigning user groups and users to a Mt.
    /// </summary>
    public class SetMtBenutzerzuweisungenRequest
    {
        /// <summary>
        /// Id of the MT (MobileTerminal)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Mt's user group ID's.
        /// </summary>
        public List<int>? BenutzergruppenIds { get; set; }

        /// <summary>
        /// Mt's user ID's.
        /// </summary>
        public List<int>? BenutzerIds { get; set; }
    }
}
