using System.Collections.Generic;

#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Response object with the user groups and users assigned to a Mt.
    /// </summary>
    public class GetMtBenutzerzuweisungenResponse
    {
        /// <summary>
        /// Wap se Benutzergruppen Ids, said WAP SE is assigned to.
        /// </summary>
        public List<int>? BenutzergruppenIds { get; set; }

        /// <summary>
        /// Ids of the single users assigned to the Mt. It may be null.
        /// </summary>
        public List<int>? BenutzerIds { get; set; }
    }
}
