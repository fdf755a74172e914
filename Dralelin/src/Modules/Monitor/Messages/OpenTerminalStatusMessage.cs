namespace Dralelin.Modules.Monitor.Messages
{
    /// <summary>
    /// Requests to the Monitor module to show the current status for the specified terminal
    /// </summary>
    public sealed class OpenTerminalStatusMessage
    {
        /// <summary>
        /// Device number as used in the machines native system
        /// </summary>
        public int GerarteNummer { get; }

        /// <summary>
        /// The number is set only here and cannot change afterwards.
        /// </summary>
        public OpenTerminalStatusMessage(int geraeteNummer)
        {
            GerarteNummer = geraeteNummer;
        }
    }
}
