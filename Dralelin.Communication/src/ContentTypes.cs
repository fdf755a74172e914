namespace Dralelin.Communication
{
    /// <summary>
    ///     Definierte http Headers.
    /// </summary>
    public static class ContentTypes
    {
        /// <summary>
        /// Gibt den Content-Type für XML an.
        /// </summary>
        public const string ApplicationXml = "application/xml";

        /// <summary>
        /// Gibt den Content-Type für JSON an.
        /// </summary>
        public const string ApplicationJson = "application/json";

        /// <summary>
        /// Gibt den Content-Type für MessagePack an.
        /// </summary>
        public const string ApplicationMessagePack = "application/messagepack";

        /// <summary>
        /// Gibt den Content-Type für MessagePack (komprimiert) an.
        /// </summary>
        public const string ApplicationMessagePackLz4Compressed = "application/messagepack-lz4";

        /// <summary>
        /// Gibt den Content-Type für einen unspezifischen Datenstrom an.
        /// </summary>
        public const string ApplicationStream = "application/octet-stream";
    }
}
