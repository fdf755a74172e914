using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Dralelin.Modules.MobileTerminal;
using Dralelin.Modules.Mde;
using Dralelin.Modules.MobileTerminal.Sams;

#nullable enable

namespace Dralelin.Modules.Monitor
{
    /// <summary>
    /// MT - Status. This class contains the online/offline status of a Mobile Terminal
    /// </summary>
    [Serializable]
    public sealed class TerminalStatus : IEquatable<TerminalStatus>
    {
        /// <summary>
        /// Written as an XML attribute, so it stays on the status element itself rather than in a
        /// child element.
        /// </summary>
        [XmlAttribute]
        public StatusSignal VerbindungsStatus { get; set; }

        // Status File Execution
        [XmlElement]
        public MobileTerminal.VersionWatchStatus VersionWatchStatus { get; set; }

        [XmlAttribute]
        public bool Aktiv { get; set; }

        /// <summary>
        /// "Bemerkung" der MT.
        /// </summary>
        public string? Bemerkung { get; set; }

        /// <summary>
        /// Flag that indicates whether the terminal is active.
        /// </summary>
        [XmlAttribute]
        public bool TerminalAktiv { get; set; }

        /// <summary>
        /// The id of the MT e.g. the serial number of the device that can be scanned with the
        /// barcode scanner
        /// </summary>
        [XmlAttribute]
        public string Id { get; set; }

        /// <summary>
        /// Die Mandant Nummer.
        /// </summary>
        [XmlAttribute]
        public int Mandant { get; set; }

        /// <summary>
        /// Die IP - Adresse der MT.
        /// </summary>
        [XmlAttribute]
        public string? Ip { get; set; }

        /// <summary>
        /// Date and time for the last status update. Also applies if the status could not be retrieved.
        /// In this case the last status update will be used.
        /// </summary>
        [XmlAttribute]
        public DateTime LastDateTime { get; set; }

        /// <summary>
        /// Information about what the MT is actually doing.
        /// </summary>
        [XmlAttribute]
        public string? Request { get; set; }

        /// <summary>
        /// The size - in byte - of the data currently being transfered.
        /// </summary>
        [XmlAttribute]
        public long Size { get; set; }

        /// <summary>
        /// The number of bytes that have already been tranfered to the MT.
        /// </summary>
        [XmlAttribute]
        public int Transfer { get; set; }

        /// <summary>
        /// The data rate in bits per second
        /// </summary>
        [XmlAttribute]
        public int Bps { get; set; }

        /// <summary>
        /// Indicates if the data (fares, waybills, ...) is transfered to the device uncompressed
        /// or compressed.
        /// </summary>
        [XmlAttribute]
        public bool Compressed { get; set; }

        /// <summary>
        /// Flag that indicates if the MT is online.
        /// </summary>
        [XmlAttribute]
        public bool Online { get; set; }

        /// <summary>
        /// Flag that indicates if the database of the MT is up to date - based on the last update
        /// of the fare database.
        /// </summary>
        [XmlAttribute]
        public bool Gueltig { get; set; }

        /// <summary>
        /// Die Software Version der MT.
        /// </summary>
        [XmlAttribute]
        public string? SwVersion { get; set; }

        /// <summary>
        /// Die Datenbank ID bzw. des Konzessions - Nummer.
        /// </summary>
        [XmlAttribute]
        public int DbId { get; set; }

        /// <summary>
        /// Transaction Integrity Errors 
        /// </summary>
        [XmlAttribute("TIE")]
        public int TxIntegrityErrors { get; set; }

        /// <summary>
        /// Die Konzessionsnummer.
        /// </summary>
        [XmlAttribute("KN")]
        public string? KonzessionNummer { get; set; }

        /// <summary>
        /// Der zugewiesene Alias der MT.
        /// </summary>
        [XmlAttribute]
        public string? AliasName { get; set; }

        /// <summary>
        /// This property has no XML attribute marker, so the serializer writes it as a child
        /// element rather than as an attribute.
        /// </summary>
        public DateTime? SchichtBeginn { get; set; }

        /// <summary>
        /// Der aktuelle Standort der Mobilen Terminals als String-Wert
        /// </summary>
        [XmlAttribute]
        public string? HaltestelleStandort { get; set; }

        /// <summary>
        /// Returns the last timestamp converted to string with format "dd.MM.yyyy HH:mm:ss".
        /// </summary>
        [XmlIgnore]
        public string Last => LastDateTime.ToString("dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);

        /// <summary>
        /// Current or last running shift. May be missing on older terminal software versions.
        /// </summary>
        [XmlElement]
        public MtSchicht? Schicht { get; set; }

        /// <summary>
        /// A flag indicating whether SelfService status information like battery and SIM status
        /// should be displayed
        /// </summary>
        public bool HardwareStatusEnabled { get; set; }

        /// <summary>
        /// A device display name like "Abteilungssekretariat".
        /// </summary>
        public string? GeraeteName { get; set; }

        /// <summary>
        /// The SIM Status in the specified terminal in the Standort component.
        /// </summary>
        public string? GermanSimStatus
        {
            // Maps the known SIM status names to German display text, ignoring case. Any other
            // value, including null, is returned unchanged. For example "ready" gives "Bereit",
            // while "Roaming" stays "Roaming".
            get
            {
                if (SimStatus != null)
                {
                    if (SimStatus.Equals("Unknown", StringComparison.OrdinalIgnoreCase))
                        return "Unbekannt";
                    if (SimStatus.Equals("Absent", StringComparison.OrdinalIgnoreCase))
                        return "Abwesend";
                    if (SimStatus.Equals("PinRequired", StringComparison.OrdinalIgnoreCase))
                        return "PIN benötigt";
                    if (SimStatus.Equals("PukRequired", StringComparison.OrdinalIgnoreCase))
                        return "PUK benötigt";
                    if (SimStatus.Equals("NetworkLocked", StringComparison.OrdinalIgnoreCase))
                        return "Netzwerk gesperrt";
                    if (SimStatus.Equals("Ready", StringComparison.OrdinalIgnoreCase))
                        return "Bereit";
                }
                return SimStatus;
            }
        }

        [XmlElement]
        public SamOverview[]? Sams { set; get; } = null;

        /// <summary>
        /// The worst SAM status, taken by the order of the StatusFlag values. When Sams is null the
        /// result is Ok.
        /// </summary>
        [XmlIgnore]
        public StatusFlag SamStatus => Sams?.Select(s => s.Status).DefaultIfEmpty(StatusFlag.Ok).Max() ?? StatusFlag.Ok;

        /// <summary>
        /// Multiline text with SAM status information including validity and status flags.
        /// </summary>
        [XmlIgnore]
        public string SamStatusText
        {
            // Each SAM adds a header line with its number and its validity range as short dates,
            // followed by its status message. When Sams is null the result is a fixed text.
            get
            {
                var sb = new StringBuilder();
                if (Sams != null)
                {
                    foreach (var sam in Sams)
                    {
                        sb.AppendLine($"SAM {sam.Nummer} [{sam.GueltigkeitsBeginn.ToShortDateString()} - {sam.VerfallDatum.ToShortDateString()}]: ");
                        sb.Append(sam.StatusMessage);
                    }
                }
                else
                    sb.Append("Keine SAMs bekannt.");
                return sb.ToString();
            }
        }

        /// <summary>
        /// The SIM Status in the specified terminal in the Standort component. Normally an enum with the following values:
        /// Unknown - The SIM status is undefined.| Absent - No SIM is present.| PinRequired - SIM is locked by a PIN; the PIN needs to be provided to continue usage.| PukRequired - SIM is PIN-blocked; PUK is required and a new PIN too.| NetworkLocked - SIM requires unlocking code.| Ready - SIM is ready for usage.
        /// </summary>
        [XmlAttribute]
        public string? SimStatus { get; set; }

        [XmlAttribute]
        public string? BarcodeReaderFirmwareVersion { get; set; }
    
        [XmlAttribute]
        public string? Standort { get; set; }

        [XmlAttribute]
        public string? TelefonNummer { get; set; }

        [XmlAttribute]
        public string? DruckerSerienNummer { get; set; }

        [XmlAttribute]
        public string? ZvtNummer { get; set; }

        [XmlAttribute]
        public string? LetzteSchichtUploadDatum { get; set; }

        /// <summary>
        /// Compares field by field, and all strings ordinally. The SAM array is compared only
        /// through the derived SamStatus and SamStatusText. When both shifts are null,
        /// LetzteSchichtUploadDatum decides instead. Bemerkung, SchichtBeginn, GeraeteName,
        /// HardwareStatusEnabled, SimStatus and BarcodeReaderFirmwareVersion take no part in the
        /// comparison.
        /// </summary>
        public bool Equals(TerminalStatus? other)
        {
            if (other == null)
                return false;

            return
                Aktiv == other.Aktiv &&
                TerminalAktiv == other.TerminalAktiv &&
                Id == other.Id &&
                Mandant == other.Mandant &&
                string.Equals(Ip, other.Ip, StringComparison.Ordinal) &&
                LastDateTime == other.LastDateTime &&
                string.Equals(Request, other.Request, StringComparison.Ordinal) &&
                Size == other.Size &&
                Transfer == other.Transfer &&
                Bps == other.Bps &&
                Compressed == other.Compressed &&
                Online == other.Online &&
                Gueltig == other.Gueltig &&
                string.Equals(SwVersion, other.SwVersion, StringComparison.Ordinal) &&
                DbId == other.DbId &&
                TxIntegrityErrors == other.TxIntegrityErrors &&
                string.Equals(KonzessionNummer, other.KonzessionNummer, StringComparison.Ordinal) &&
                VerbindungsStatus == other.VerbindungsStatus &&
                VersionWatchStatus.Equals(other.VersionWatchStatus) &&
                string.Equals(Standort, other.Standort, StringComparison.Ordinal) &&
                string.Equals(TelefonNummer, other.TelefonNummer, StringComparison.Ordinal) &&
                string.Equals(DruckerSerienNummer, other.DruckerSerienNummer, StringComparison.Ordinal) &&
                string.Equals(ZvtNummer, other.ZvtNummer, StringComparison.Ordinal) &&
                SamStatus == other.SamStatus &&
                string.Equals(SamStatusText, other.SamStatusText, StringComparison.Ordinal) &&
                string.Equals(AliasName, other.AliasName, StringComparison.Ordinal) &&
                string.Equals(HaltestelleStandort, other.HaltestelleStandort, StringComparison.Ordinal) &&
                ((Schicht != null && Schicht.Equals(other.Schicht)) || (Schicht == null && other.Schicht == null && string.Equals(LetzteSchichtUploadDatum, other.LetzteSchichtUploadDatum, StringComparison.Ordinal)));
        }

        /// <summary>
        /// The Id, followed by the connection status.
        /// </summary>
        public override string ToString() => $"{Id} {VerbindungsStatus}";
    }
}
