/*
 * Request bundling a vehicle image as raw bytes with a configuration.
 */
namespace Dralelin.Modules.Vkp.Requests
{
    public sealed class ReportRequest
    {
        public byte[] FahrzeugBitmap { get; set; }
        public VkpKonfiguration Konfiguration { get; set; }
    }
}
