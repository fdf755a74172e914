#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request for getting MT-assignments to users and user groups.
    /// </summary>
    public class GetMtBenutzerzuweisungenRequest
    {
        /// <summary>
        /// Id of the MT (MobileTerminal)
        /// </summary>
        public int Id { get; set; }
    }
}
