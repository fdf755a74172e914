using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    public sealed class BerStBSignaturMode2
    {
        public string BerSignatur { get; set; }

        public string BerSignaturType { get; set; }

        public string BerRestdaten { get; set; }

        /// <summary>
        /// This is the Meldavel TxZert, not the PublicInterface one, because the namespaces differ.
        /// </summary>
        [XmlElement("berSignaturZertifikat")]
        public TxZert Zertifikat { get; set; }

        public BerStBSignaturMode2()
        {
            // Certificate and CAR start empty rather than null, so they serialize as empty
            // elements. BerChr stays null and is omitted.
            Zertifikat = new TxZert
            {
                BerZertifikat = string.Empty,
                BerCar = string.Empty
            };
        }
    }
}
