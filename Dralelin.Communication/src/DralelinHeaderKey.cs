using System.ComponentModel;

namespace Dralelin.Communication
{
    /// <summary>
    ///     Enumeration, welche die Kennungen beinhaltet, die bei der Authentifizierung im Header-Schlüssel zu setzen sind.
    /// </summary>
    public enum DralelinHeaderKey
    {
        /// <summary>
        ///     Kennzeichnung des User-Names im Body-Header.
        /// </summary>
        [Description("UserName")]
        UserName,

        /// <summary>
        ///     Kennzeichnung des Passswords im Body-Header.
        /// </summary>
        [Description("Password")]
        Password,

        /// <summary>
        ///     Kennzeichnung des New-Passswords im Body-Header.
        /// </summary>
        [Description("NewPassword")]
        NewPassword,

        /// <summary>
        ///     Kennzeichnung der MandantId im Body-Header.
        /// </summary>
        [Description("MandantId")]
        MandantId,

        /// <summary>
        ///     Kennzeichnung der VerfahrenId im Body-Header.
        /// </summary>
        [Description("VerfahrenId")]
        VerfahrenId,

        /// <summary>
        ///     Kennzeichnung der Bezeichnung im Body-Header.
        /// </summary>
        [Description("Bezeichnung")]
        Bezeichnung,

        /// <summary>
        ///     Kennzeichnung der FavoritenlisteId im Body-Header.
        /// </summary>
        [Description("FavoritenlistenId")]
        FavoritenlistenId,

        /// <summary>
        ///     Kennzeichnung des Api-Endpunktes im Body-Header.
        /// </summary>
        [Description("Api")]
        Api,

        /// <summary>
        ///     Kennzeichnung des Computer-Names im Body-Header.
        /// </summary>
        [Description("ComputerName")]
        ComputerName,

        /// <summary>
        ///     Kennzeichnung des Character-Encodings im Body-Header.
        /// </summary>
        [Description("Encoding")]
        Encoding,

        /// <summary>
        ///     Kennzeichnung der Korrelations-ID im Body-Header.
        /// </summary>
        [Description("X-Correlation-ID")]
        XCorrelationId,

        /// <summary>
        ///     Kennzeichnung des Authentication-Types im Body-Header.
        /// </summary>
        [Description("AuthenticationType")]
        AuthenticationType,

        /// <summary>
        ///     Kennzeichnung des UserName-Is-Id Flags im Body-Header.
        /// </summary>
        /// <remarks>
        ///     Nur relevant für Versionen vor dem Schlüsselrechteupdate.
        /// </remarks>
        [Description("UserNameIsId")]
        UserNameIsId,

        /// <summary>
        ///     Bezeichnung im Body-Header.
        /// </summary>
        /// <remarks>
        ///     Nur relevant für Versionen vor dem Schlüsselrechteupdate.
        /// </remarks>
        [Description("Serial")]
        Serial,

        /// <summary>
        ///     Bezeichnung im Body-Header.
        /// </summary>
        /// <remarks>
        ///     Nur relevant für Versionen vor dem Schlüsselrechteupdate.
        /// </remarks>
        [Description("WapId")]
        WapId,

        /// <summary>
        ///     Bezeichnung im Body-Header.
        /// </summary>
        /// <remarks>
        ///     Nur relevant für Versionen vor dem Schlüsselrechteupdate.
        /// </remarks>
        [Description("AccountName")]
        AccountName,

        /// <summary>
        ///     Kennzeichnung des Typ im Body-Header.
        /// </summary>
        [Description("MtTyp")]
        MtTyp,

        /// <summary>
        ///     Kennzeichnung der Revision im Body-Header.
        /// </summary>
        [Description("MtRevision")]
        MtRevision,

        /// <summary>
        ///     Kennzeichnung der MKb-Version im Body-Header.
        /// </summary>
        [Description("MkbVersion")]
        MkbVersion,

        /// <summary>
        ///     Kennzeichnung des Zeitpunkts des Uploads im Body-Header.
        /// </summary>
        [Description("Time")]
        Time,

        /// <summary>
        ///     Kennzeichnung des Typs des Dokuments im Body-Header.
        ///     b: Beweisstück
        ///     p: Personenraum
        ///     f: Falldokument
        /// </summary>
        [Description("File")]
        File,

        /// <summary>
        ///     Während eines Uploads mitzuschickende eindeutige Request-Id.
        /// </summary>
        [Description("Request")]
        Request,

        /// <summary>
        ///     Kennzeichnung der Software-Version des requestenden Clients.
        /// </summary>
        [Description("Software-Version")]
        SoftwareVersion,

        /// <summary>
        ///     Kennzeichnung der MT-Version des Clients.
        /// </summary>
        [Description("MTVERSION")]
        MTVERSION,

        /// <summary>
        ///     Kennzeichnung des Hosts im Body-Header.
        /// </summary>
        [Description("Host")]
        Host,

        /// <summary>
        ///     Kennzeichnung der IP im Body-Header.
        /// </summary>
        [Description("IP")]
        IP,

        /// <summary>
        ///     Kennzeichnung des anfragenden Dienstes im Body-Header.
        /// </summary>
        [Description("RequestSource")]
        RequestSource,

        /// <summary>
        ///     Kennzeichnung des MimeTypes des Streams im Body-Header.
        /// </summary>
        [Description("UploadType")]
        UploadType,
        
        /// <summary>
        ///     Kennzeichnung des zu verwendeten Encodings des anfragenden Dienstes.
        /// </summary>
        [Description("HeaderEncoding")]
        HeaderEncoding,

        /// <summary>
        ///     Header-Eintrag für die Version des aktuell abgefragt Onlineabos.
        /// </summary>
        [Description("AboOnlineApiVersion")]
        AboOnlineApiVersion,

        /// <summary>
        ///     Kennzeichnung der Plattform des Betriebssystems.
        /// </summary>
        [Description("Platform")]
        Platform,

        /// <summary>
        ///     Kennzeichnung des Login-Namens bei der Anmeldung im Body-Header.
        /// </summary>
        [Description("Authorization")]
        Authorization,

        /// <summary>
        ///     Kennzeichnung der Authentifizierungsart des Benutzerprofils im Body-Header.
        /// </summary>
        [Description("Authentication")]
        Authentication,

        /// <summary>
        ///     Kennzeichnung des Benutzerprofil-Namens im Body-Header.
        /// </summary>
        [Description("UserProfileName")]
        UserProfileName,

        /// <summary>
        ///     Kennzeichnung des Benutzerprofil-Passworts im Body-Header.
        /// </summary>
        [Description("UserProfilePassword")]
        UserProfilePassword,

        /// <summary>
        ///     Kennzeichnung der MandantId des Benutzerprofils im Body-Header.
        /// </summary>
        [Description("UserProfileMandantId")]
        UserProfileMandantId,

        /// <summary>
        ///     Kennzeichnung der BuchungskreisId des Benutzerprofils im Body-Header.
        /// </summary>
        [Description("UserProfileBuchungskreisId")]
        UserProfileBuchungskreisId,

        /// <summary>
        ///     Kennzeichnung, ob das Passwort verschlüsselt ist, im Body-Header.
        /// </summary>
        [Description("PasswordIsEncrypted")]
        PasswordIsEncrypted,

        /// <summary>
        ///     Kennzeichnung der Gerätekennung für Benachrichtigungen im Body-Header.
        /// </summary>
        [Description("NTFY_DEVICE_IDENTIFIER")]
        NTFY_DEVICE_IDENTIFIER,

        /// <summary>
        ///     Kennzeichnung der Instanz des Clients im Body-Header.
        /// </summary>
        [Description("InstanceId")]
        InstanceId,

        /// <summary>
        ///     Kennzeichnung des Login-Namens im Body-Header.
        /// </summary>
        [Description("LoginName")]
        LoginName
    }
}
