/*
 * Defines the XmlSerializer shape of the SamServer configuration: a root element with flags,
 * directories, ids and timing values, and nested sections for signing, BetreiberAktivierung keys,
 * barcode, print and TXSIGSTBER options, plus a list of SAM clusters. When an element is missing
 * from the XML, a property with an initializer keeps that value, while a section without one stays
 * null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dralelin.Modules.SamServer.Configuration
{
    [XmlRoot("SamServer")]
    public sealed class SamServerConfiguration
    {
        /// <summary>
        /// Defaults to true, so a configuration with no Enabled element still reads as true.
        /// </summary>
        [XmlElement]
        public bool Enabled { get; set; } = true;

        [XmlElement("ZSAMVerzeichnis")]
        public string ZSamVerzeichnis { get; set; }

        /// <summary>
        /// A property without an XmlElement attribute is still serialized as an element named after
        /// the property.
        /// </summary>
        public bool IgnoriereSamDatum { get; set; }

        [XmlElement("ShowTXASTBER")]
        public bool ShowTxastber { get; set; }

        public bool IgnoriereSperrliste { get; set; }

        [XmlElement]
        public string SubCaVerzeichnis { get; set; }

        [XmlElement]
        public string SamKeyCacheVerzeichnis { get; set; }

        /// <summary>
        /// Both ids are ushort, so each must lie between 0 and 65535 in the XML.
        /// </summary>
        [XmlElement]
        public ushort SignatureOrgId { get; set; }

        [XmlElement]
        public ushort SignatureSamOrgId { get; set; }

        /// <summary>
        /// This section has no initializer, so it is null when the element is absent.
        /// </summary>
        [XmlElement]
        public ConfigurationSignaturTransaktionsdaten SignaturTransaktionsdaten { get; set; }

        [XmlElement]
        public bool LadeBetreiberAktivierungsSchluessel { get; set; } = true;

        /// <summary>
        /// Starts with an empty key list, so code can enumerate keys without a null check even when
        /// the XML omits this section.
        /// </summary>
        [XmlElement]
        public ConfigurationBetreiberAktivierung BetreiberAktivierung { get; set; } = new ConfigurationBetreiberAktivierung();

        [XmlElement]
        public ConfigurationBarcode Barcode { get; set; }

        [XmlElement]
        public ConfigurationPrint Print { get; set; }

        [XmlElement]
        public ConfigurationBarcodeResult BarcodeResult { get; set; }

        [XmlElement]
        public string ResponseLanguage { get; set; }

        [XmlElement]
        public bool DontStorePersonalTicketData { get; set; }

        /// <summary>
        /// A plain int count of minutes: a missing element leaves 0, and this type does not reject
        /// negative values.
        /// </summary>
        [XmlElement]
        public int GueltigkeitsBeginnVerzoegerungWennSofortGueltigInMinuten { get; set; }

        [XmlElement]
        public int GueltigkeitsBeginnToleranzWennZukuenftigGueltigInMinuten { get; set; }

        [XmlElement("LadeZSAM")]
        public bool LadeZSam { get; set; } = true;

        public bool CheckApdu { get; set; } = true;

        [XmlElement]
        public ConfigurationTxSigStBer TxSigStBer { get; set; }

        /// <summary>
        /// Defaults to 30 when the element is missing; as a ushort it cannot exceed 65535.
        /// </summary>
        [XmlElement]
        public ushort SamSessionTimeoutInSeconds { get; set; } = 30;

        /// <summary>
        /// A wrapped list: each item is a SamCluster element inside one SamClusters element, and
        /// because there is no initializer the property is null until set.
        /// </summary>
        [XmlArray("SamClusters")]
        [XmlArrayItem("SamCluster")]
        public List<SamClusterConfigurationEntry> SamClusters { get; set; }

        public sealed class ConfigurationBetreiberAktivierung
        {
            /// <summary>
            /// With no wrapper attribute, each key is a repeated BetreiberAktivierungsSchluessel
            /// element directly inside BetreiberAktivierung.
            /// </summary>
            [XmlElement]
            public List<BetreiberAktivierungsSchluesselConfigurationEntry> BetreiberAktivierungsSchluessel { get; set; } =
                new List<BetreiberAktivierungsSchluesselConfigurationEntry>(0);
        }

        public sealed class ConfigurationSignaturTransaktionsdaten
        {
            [XmlElement]
            public string StatBerKaVersionNumberExtended { get; set; } = "1300";

            [XmlElement]
            public ushort LogTransaktionsOperatorId { get; set; }

            [XmlElement]
            public TerminalId LogTerminalId { get; set; }

            [XmlElement]
            public OrtId LogTransaktionsOrtId { get; set; }
        }

        public sealed class TerminalId
        {
            [XmlElement]
            public byte TerminalTyp { get; set; }

            [XmlElement]
            public ushort TerminalNummer { get; set; }

            [XmlElement]
            public ushort TerminalOwnerId { get; set; }
        }

        public sealed class OrtId
        {
            [XmlElement]
            public byte OrtTyp { get; set; }

            [XmlElement]
            public uint OrtNummer { get; set; }

            [XmlElement]
            public ushort OrtDomaeneId { get; set; }
        }

        public sealed class ConfigurationBarcode
        {
            [XmlElement]
            public bool GenerateBarcodeImage { get; set; }

            /// <summary>
            /// Nullable, so an absent element leaves null rather than 0, which lets code tell an
            /// unset size from a zero one.
            /// </summary>
            [XmlElement]
            public ushort? Size { get; set; }

            [XmlElement]
            public ushort? Dpi { get; set; }

            [XmlElement]
            public string ImageType { get; set; }

            [XmlElement]
            public int? DataLayers { get; set; }

            [XmlElement]
            public int? ErrorCorrection { get; set; }
        }

        public sealed class ConfigurationPrint
        {
            [XmlElement]
            public bool GeneratePrintView { get; set; }
        }

        public sealed class ConfigurationBarcodeResult
        {
            [XmlElement]
            public bool SendBarcodeContent { get; set; }

            [XmlElement]
            public bool SendBarcodeImage { get; set; }
        }

        public sealed class ConfigurationTxSigStBer
        {
            [XmlElement]
            public bool RemoveTagAndLength { get; set; }
        }
    }
}
