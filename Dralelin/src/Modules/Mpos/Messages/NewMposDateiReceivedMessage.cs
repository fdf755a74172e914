namespace Dralelin.Modules.Mpos.Messages
{
    /// <summary>
    /// Stellt eine Nachricht da, dass eine neue Mpos-Datei geparst wurde
    /// </summary>
    public sealed class NewMposDateiReceivedMessage
    {
        /// <summary>
        /// Holt oder setzt die Mpos-Datei
        /// </summary>
        public MposDatei MposDatei { get; set; }
    }
}
