namespace Dralelin.Modules.MtNachrichten
{
    /// <summary>
    /// Enthält Konstanten für Push-Nachrichten.
    /// </summary>
    public static class PushConstants
    {
        /// <summary>
        /// Exchange-Name für MT-Nutzer-Broadcast-Nachrichten.
        /// </summary>
        public const string MtUserBroadcastExchangeName = "atr-mt-user-broadcast";

        /// <summary>
        /// Standardpräfix für MT-Nutzer-Warteschlangennamen.
        /// </summary>
        public const string MtUserDefaultQueueName = "mt-user-";
    }
}
