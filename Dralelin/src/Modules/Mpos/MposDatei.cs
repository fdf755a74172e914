namespace Dralelin.Modules.Mpos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Stellt eine Mpos-Datei da.
    /// </summary>
    public sealed class MposDatei
    {
        /// <summary>
        /// Holt oder setzt die ID der Datei.
        /// </summary>
        public Guid DateiId { get; set; }

        /// <summary>
        /// Holt oder setzt den Erzeugungszeitpunkt der Datei.
        /// </summary>
        public DateTime Erzeugungszeitpunkt { get; set; }

        /// <summary>
        /// Holt oder setzt die Versionsnummer der Datei.
        /// </summary>
        public int Versionsnummer { get; set; }

        /// <summary>
        /// Holt oder setzt den Namen des Gerätes, dass die Datei erstellt hat
        /// </summary>
        public string ErzeugungGeraet { get; set; }

        /// <summary>
        /// Holt oder setzt die Verkaufsperiode
        /// </summary>
        public string UebernahmePeriode { get; set; }

        /// <summary>
        /// Holt oder setzt den Importdateinamen, wie die Datei aufgenommen wurde
        /// </summary>
        public string Importdateiname { get; set; }

        /// <summary>
        /// Holt oder setzt die Schnittstellensteuerung der Datei
        /// </summary>
        public MposSchnittstellensteuerung Schnittstellensteuerung { get; set; }

        /// <summary>
        /// Holt oder setzt die Schichten der Datei
        /// </summary>
        public List<MposSchicht> Schichten { get; set; } = new List<MposSchicht>();
    }
}
