/*
 * Writes TxSigStBerMode2 items as TXSIGSTBER elements under a SignatureResult root; the get-only
 * list is created in the constructor and is never null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.KundenSpezifisch.Meldavel
{
    [XmlRoot("SignatureResult")]
    public sealed class TxSigStBerMode2List
    {
        [XmlElement("TXSIGSTBER")]
        public List<TxSigStBerMode2> SignatureResult { get; }

        public TxSigStBerMode2List()
        {
            SignatureResult = new List<TxSigStBerMode2>();
        }
    }
}
