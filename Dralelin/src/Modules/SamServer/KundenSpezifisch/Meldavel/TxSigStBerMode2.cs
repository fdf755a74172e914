/*
 * Builds a TXSIGSTBER variant whose certificate sits inside the signature element, and converts
 * the Meldavel form into it by copying each field.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    public sealed class TxSigStBerMode2
    {
        public string BerDaten { get; set; }

        [XmlElement("berSTBSignatur")]
        public BerStBSignaturMode2 Signatur { get; set; }

        public TxSigStBerMode2()
        {
            Signatur = new BerStBSignaturMode2();
        }

        /// <summary>
        /// Chains to this() so that Signatur and its certificate exist before the copy; a null ber,
        /// or a null Signatur or Zertifikat on it, throws NullReferenceException.
        /// </summary>
        public TxSigStBerMode2(MeldavelTxSigStBer ber)
            : this()
        {
            BerDaten = ber.BerDaten;
            Signatur.BerSignatur = ber.Signatur.BerSignatur;
            Signatur.BerSignaturType = ber.Signatur.BerSignaturType;
            Signatur.BerRestdaten = ber.Signatur.BerRestdaten;
            Signatur.Zertifikat.BerZertifikat = ber.Zertifikat.BerZertifikat;
            Signatur.Zertifikat.BerChr = ber.Zertifikat.BerChr;
            Signatur.Zertifikat.BerCar = ber.Zertifikat.BerCar;
        }
    }
}
