namespace Dralelin.Modules.SamServer
{
    /// <summary>
    /// Schnittstelle eines SAM-Hubs
    /// </summary>
    public interface ISamHub
    {
        /// <summary>
        /// Seriennummer des Hubs
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Hardware-Version des Hubs
        /// </summary>
        string HardwareVersion { get; }

        /// <summary>
        /// Firmware-Version des Hubs
        /// </summary>
        string FirmwareVersion { get; }

        /// <summary>
        /// Erster Temperaturwert des Hubs
        /// </summary>
        int Temperature1 { get; }

        /// <summary>
        /// Zweiter Temperaturwert des Hubs
        /// </summary>
        int Temperature2 { get; }

        /// <summary>
        /// Slots des Hubs
        /// </summary>
        SamSlotBase[] SamSlots { get; set; }
    }
}
