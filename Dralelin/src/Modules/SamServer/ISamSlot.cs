namespace Dralelin.Modules.SamServer
{
    /// <summary>
    /// Schnittstelle eines SAM-Slots
    /// </summary>
    public interface ISamSlot
    {
        /// <summary>
        /// Id des Slots
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Nummer des Slots
        /// </summary>
        int Number { get; }

        /// <summary>
        /// Gibt an, ob ein SAM im Slot steckt
        /// </summary>
        bool IsSamInserted { get; set; }

        /// <summary>
        /// Gibt an, ob der Slot aktiv ist
        /// </summary>
        bool Enabled { get; set; }
    }
}
