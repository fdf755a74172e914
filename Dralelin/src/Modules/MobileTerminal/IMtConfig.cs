using Dralelin.Modules.MobileTerminal.Sams;
using Dralelin.Modules.Mde;
using System;

namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// Datenbeschreibung für die Konfiguration. 
    /// </summary>
    public interface IMtConfig
    {
        /// <summary>
        /// Gerät aktiv.
        /// </summary>
        bool Aktiv { get; set; }

        /// <summary>
        /// Bemerkung zum Gerät.
        /// </summary>
        string Bemerkung { get; set; }

        /// <summary>
        /// Bitrate der Übertragungsgeschwindigkeit zum MDE
        /// </summary>
        int Bps { get; set; }

        /// <summary>
        /// Sollen Daten komprimiert werden.
        /// </summary>
        bool Compressed { get; set; }

        /// <summary>
        /// Datum der Anlage der Konfiguration.
        /// </summary>
        DateTime Datum { get; set; }

        /// <summary>
        /// The device name as set for this terminal.
        /// </summary>
        string GeraeteName { get; set; }

        /// <summary>
        /// Selects the terminal's device type.
        /// </summary>
        MtGeraeteTyp GeraeteTyp { get; set; }

        /// <summary>
        /// Die Gültigkeit des MT geht bis zu diesem Datum
        /// </summary>
        DateTime? GueltigBis { get; set; }

        /// <summary>
        /// Interne Nummer. Nur zur Verwaltung in Dralelin. 
        /// </summary>
        int InterneNummer { get; set; }

        /// <summary>
        /// Soll der MT online verwendet werden.
        /// </summary>
        bool IsOnline { get; set; }

        /// <summary>
        /// Konzessionsnummer
        /// </summary>
        string KonzessionNummer { get; set; }

        /// <summary>
        /// Letztes Datum eines Schichtupload.
        /// Konvertierung in DateTime mit DateTime.ParseExact( letzteSchichtUploadDatum, BrirariaDralelin.DateFormatDbDateTime, CultureInfo.CurrentCulture )
        /// </summary>
        string LetzteSchichtUploadDatum { get; set; }

        /// <summary>
        /// Mandanten Id.
        /// </summary>
        int MandantId { get; set; }

        /// <summary>
        /// MT DatenbankId.
        /// Datenbank Id des Mt in Dralelin.
        /// Verweis auf InterneNummer.
        /// </summary>
        int MtDatenbankId { get; set; }

        /// <summary>
        /// Bis MD-API 2503 wurde die IP-Adresse des Mt gespeichert.
        /// Seit MD-API 2505 wird der Verbindungsname des Mt hier temporär gespeichert.
        /// Der Client ist Führend bezogen auf die Verbindungsattribute.
        /// Bei seiner Verbindungsaufnahme wird dem Server der Name der Konfiguration gesendet. Der Server muss gegen die Verbindungsliste prüfen ob ein Konfigurationsname mit dem gleichen Wert wie die IP-Adresse des Client existiert.
        /// Ist dies der Fall wird an den Client die Verbindungstypenkonfiguration mit dem eingetragenen Namen gesendet.
        /// Der Client baut dann eine Verbindung zum Server mit den übermittelten Verbindungseigenschaften auf.
        /// 
        /// Der Server kann so zu jeden beliebigen Zeitpunkt oder Zeitinterval die Verbindungseigenschaften des Client Ändern.
        /// </summary>
        string MtIpAddress { get; set; }

        /// <summary>
        /// MT Key.
        /// Location.
        /// Crypt Key.
        /// </summary>
        string MtKey { get; set; }

        /// <summary>
        /// Gerätenummer
        /// </summary>
        string MtSerialNumber { get; set; }

        /// <summary>
        /// Letzte Anfrage an den Server
        /// </summary>
        string Request { get; set; }

        /// <summary>
        /// Liste der Sams des MT. Es sollen nur die Sams eines MT zu einem Zeitpunkt in der Konfiguration gehalten werden.
        /// </summary>
        Sam[] Sams { get; set; }

        /// <summary>
        /// MD Aktuelle Schicht.
        /// </summary>
        MtSchicht Schicht { get; set; }

        /// <summary>
        /// Übertragungsgröße
        /// </summary>
        long Size { get; set; }

        /// <summary>
        /// SW-Version auf dem MT
        /// </summary>
        string SwVersion { get; set; }

        /// <summary>
        /// Optionale Telefonnummer
        /// </summary>
        string Telefonnummer { get; set; }

        /// <summary>
        /// Status der Übertragung
        /// </summary>
        int Transfer { get; set; }

        /// <summary>
        /// Anzahl Fehler welche bei der Übertragung auf dem Mt aufgetreten sind
        /// </summary>
        int TxIntegrityErrors { get; set; }

        /// <summary>
        /// Konfigurationsdaten eines Gerätes xml Format
        /// </summary>
        string XmlDeviceConfig { get; set; }

        /// <summary>
        /// Prüfsumme für die konfiguration
        /// </summary>
        string XmlDeviceConfigMd5 { get; set; }
    }
}
