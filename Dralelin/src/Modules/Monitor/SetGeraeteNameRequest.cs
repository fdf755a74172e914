namespace Dralelin.Modules.Monitor
{
    /// <summary>
    /// Request-Object für das Abspeichern einer Änderung des Gerätenamens. Wird verwendet bevor ein <see cref="TerminalStatus"/>-Object abgespeichert wird.
    /// </summary>
    public class SetGeraeteNameRequest
    {
        /// <summary>
        /// Gets or sets the terminal id - used to find the database entry for update.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the new device name.
        /// </summary>
        public string GeraeteName { get; set; }
    }
}
