/*
 * Carries received bytes plus the SAM id and terminal serial number for a load key import; the
 * parameterless constructor leaves all three null, the other assigns them as given.
 */
namespace Dralelin.Modules.MobileTerminal.Sams
{
    public sealed class ImportLoadKeyRequest
    {
        public byte[]? ReceivedData { get; set; }
        public string? SamId { get; set; }
        public string? TerminalSerialNumber { get; set; }

        public ImportLoadKeyRequest()
        {
        }

        public ImportLoadKeyRequest(byte[]? receivedData, string? samId, string? terminalSerialNumber)
        {
            ReceivedData = receivedData;
            SamId = samId;
            TerminalSerialNumber = terminalSerialNumber;
        }
    }
}
