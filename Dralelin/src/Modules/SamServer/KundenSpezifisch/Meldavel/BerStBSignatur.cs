/*
 * Holds three signature strings, serialized as elements named after the properties.
 */
namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    public sealed class BerStBSignatur
    {
        public string BerSignatur { get; set; }

        public string BerSignaturType { get; set; }

        public string BerRestdaten { get; set; }
    }
}
