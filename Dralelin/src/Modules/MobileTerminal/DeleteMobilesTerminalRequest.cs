#nullable enable

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Request to delete a mobile terminal. A mobile terminal that is referenced by another entity
    /// cannot be deleted.
    /// </summary>
    public sealed class DeleteMobilesTerminalRequest
    {
        /// <summary>
        /// Mobile Terminal ID to delete.
        /// </summary>
        public int Id { get; set; }
    }
}
