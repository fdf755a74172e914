namespace Dralelin.Modules.Mpos
{
    using System;

    /// <summary>
    /// Stellt Schnittstellensteuerung dar
    /// </summary>
    public sealed class MposSchnittstellensteuerung
    {
        /// <summary>
        ///  Holt oder setzt den Namen des Mandanten
        /// </summary>
        public string Mandant { get; set; }

        /// <summary>
        ///  Holt oder setzt den Bereitstellungszeitpunkt
        /// </summary>
        public DateTime BereitstellungDatum { get; set; }
    }
}
