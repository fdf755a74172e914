/*
 * Holds certificate strings serialized as elements named after the properties.
 */
namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    public sealed class TxZert
    {
        public string BerZertifikat { get; set; }

        public string BerChr { get; set; }

        public string BerCar { get; set; }
    }
}
