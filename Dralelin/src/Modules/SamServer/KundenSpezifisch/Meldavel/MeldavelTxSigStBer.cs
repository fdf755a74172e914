/*
 * Models one TXSIGSTBER element holding BerDaten, a berSTBSignatur element and a TX_ZERT element.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    [XmlRoot("TXSIGSTBER")]
    public sealed class MeldavelTxSigStBer
    {
        public string BerDaten { get; set; }

        [XmlElement("berSTBSignatur")]
        public BerStBSignatur Signatur { get; set; }

        [XmlElement("TX_ZERT")]
        public TxZert Zertifikat { get; set; }

        /// <summary>
        /// Creates both child objects up front so callers can set their fields directly; only
        /// BerChr is left null.
        /// </summary>
        public MeldavelTxSigStBer()
        {
            Signatur = new BerStBSignatur();
            Zertifikat = new TxZert
            {
                BerZertifikat = string.Empty,
                BerCar = string.Empty
            };
        }
    }
}
