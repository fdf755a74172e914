namespace Dralelin.Modules.MtNachrichten

{
    using Briraria.Domain.Annotations;

    /// <summary>
    /// Abbildung des NachrichtenFenster Stamm-Tabelle
    /// </summary>
    public sealed class PushMessageContent
    {
        #region Properties

        /// <summary>
        /// Required, and no longer than 50 characters.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(50)]
        public string Title { get; set; }

        /// <summary>
        /// Required, and no longer than 250 characters.
        /// </summary>
        [LocalizedRequired]
        [LocalizedStringLength(250)]
        public string Text { get; set; }

        /// <summary>
        /// Enthält den Angezeigten Sendernamen welcher vom message queue service im Betreff ausgegeben wird
        /// </summary>
        public string SenderUserName { get; set; }

        /// <summary>
        /// Enthält den Angezeigten Empfängernamen welcher vom message queue service im Betreff ausgegeben wird
        /// </summary>
        public string ReceiverUserName { get; set; }

        #endregion
    }
}
