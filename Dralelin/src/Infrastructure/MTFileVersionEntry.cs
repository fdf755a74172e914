namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Maps a file on disk to its terminal request and version string.
    /// </summary>
    public sealed class MtFileVersionEntry
    {
        /// <summary>
        /// Der Dateiname auf der Festplatte; ohne Pfad!
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Der Aufruf im mobilen Terminal
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// Die Versionsnummer
        /// </summary>
        public string Version { get; set; }
    }
}
