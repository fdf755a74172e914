/*
 * Maps a SignatureResult root that holds repeated TXSIGSTBER elements into an array.
 */
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    [XmlRoot("SignatureResult")]
    public class MeldavelSignatureResult
    {
        [XmlElement("TXSIGSTBER")] public MeldavelTxSigStBer[] TxSigStBer { get; set; }
    }
}
