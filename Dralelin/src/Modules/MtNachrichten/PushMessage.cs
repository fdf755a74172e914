namespace Dralelin.Modules.MtNachrichten
{
    using System;
    using Briraria.Domain.Annotations;

    /// <summary>
    /// Abbildung des Push Message Stamm-Tabelle
    /// </summary>
    public sealed class PushMessage
    {
        #region Properties

        /// <summary>
        /// Eindeutiger Schlüssel der Push Message 
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Ruft den aktuellen Status einer Push-Benachrichtigung ab oder legt diesen fest.
        /// </summary>
        /// <returns>Der Status der Push-Nachricht.</returns>
        public PushMessageStatus Status { get; set; }

        /// <summary>
        /// Erstellungszeitpunkt
        /// </summary>
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Empfangszeitpunkt
        /// </summary>
        public DateTime? QueuedAt { get; set; }

        /// <summary>
        /// Starts out as an empty content object, so Content is not null unless it is set to null
        /// explicitly.
        /// </summary>
        [LocalizedRequired]
        public PushMessageContent Content { get; set; } = new PushMessageContent();

        /// <summary>
        /// Typ der Nachricht, dient zur Unterscheidung im Receiver
        /// </summary>
        [LocalizedStringLength(40)]
        public string Typ { get; set; }

        /// <summary>
        /// Like Typ, this is limited to 40 characters.
        /// </summary>
        [LocalizedStringLength(40)]
        public string ExchangeName { get; set; }

        /// <summary>
        /// Limited to 40 characters, the same as ExchangeName.
        /// </summary>
        [LocalizedStringLength(40)]
        public string RoutingKey { get; set; }

        /// <summary>
        /// Limited to 40 characters.
        /// </summary>
        [LocalizedStringLength(40)]
        public string QueueName { get; set; }

        /// <summary>
        /// Versionierung
        /// </summary>
        public byte[] RV { get; set; }

        #endregion
    }
}
