namespace Dralelin.Modules.MtRegistry
{
    /// <summary>
    /// Stellt die Mobilteile-Entität vom Server inklusive einer Id, des zugehörigen MandantIds (AssignedMandant) und einer RegisterId (SourceId) dar.
    /// </summary>
    public sealed class MobilteileData : DbEntity
    {
        /// <summary>
        /// Holt oder setzt die ID des zugehörigen Geräteregister-Eintrags.
        /// </summary>
        public int RegisterId { get; set; }

        /// <summary>
        /// Holt oder setzt die Id des zugewiesenen Mandanten.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        public string SerienNr { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Gets or sets the interne nummer for the handset.
        /// </summary>
        public int InterneNr { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        public string TelefonNr { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the handset is active.
        /// </summary>
        public bool Aktiv { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the handset is deleted.
        /// </summary>
        public bool Geloescht { get; set; }
    }
}
