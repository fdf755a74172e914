using System;
using Dralelin.Modules.MobileTerminal;

namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Server-side state of one mobile terminal file.
    /// </summary>
    public sealed class MtFileEntry
    {
        public MtFileKey Key { get; set; }

        /// <summary>
        /// Datum der letzten Füllung des bytes-Array-Werts oder das FileRead aufruft und Aktiv = true
        /// Ab der neuen Version (2016-11-20), wird der Zeit mit auf den Server gesekt um auch synchonisieren zu können:
        /// Mittels AbschlussMobileTerminalSV und VersionMobileTerminalSV (mit Datume "OnDate" und "ToDate")
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// A file private, internal property known by the server.
        /// Contains the MD5 hash value, if the file exists.
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// A property defining if the file is active (1) or not (0).
        /// </summary>
        public bool Aktiv { get; set; }

        /// <summary>
        /// Gibt an ob im Admin-Bereich noch ein offener Upload mit dieser Datei-Version vorhanden ist.
        /// </summary>
        /// <value><c>true</c> => mindestens ein Upload mit dieser Datei-Version ist vorhanden und noch offen.</value>
        public bool Geaendert { get; set; }

        /// <summary>
        /// Der Timestamp der Datei
        /// </summary>
        /// <remarks><c>NULL</c> wenn Datei nicht vorhanden ist (noch kein Upload vorhanden ist).</remarks>
        public DateTime? FileDatum { get; set; }

        /// <summary>
        /// Denotes the handler of a file
        /// </summary>
        public string Handler { get; set; }
        
        /// <summary>
        /// A file private, internal property known by the server.
        /// Contains the size (in bytes) of the file, if the file exists.
        /// </summary>
        public int? FileSize { get; set; }

        /// <summary>
        /// Die Version der Datei
        /// </summary>
        public string FileVersion { get; set; }

        /// <summary>
        /// Null when no count is known.
        /// </summary>
        public int? CountDownloads { get; set; }

        public int MandantId { get; set; }

        public int AccountId { get; set; }

        public MtFileEntry()
        {
            // Key is never null right after construction.
            this.Key = new MtFileKey();
        }
    }
}
