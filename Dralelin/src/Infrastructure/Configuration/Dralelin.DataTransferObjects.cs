/*
 * Declares shared contracts used across the program: configuration and license interfaces, and
 * enums that name fixed choices. There is no behaviour here, only types. Many enums attach a short
 * code and a long text to each member through Briraria.EnumCodeLongText, and others attach a
 * display text through System.ComponentModel.Description, so a member's name and the text stored
 * or shown for it can differ. The license interface hands out modules by token and feature configs
 * by type, and each module carries a config typed as BaseLicenseFeatureConfig.
 * IBenutzerVerwaltungFeatureConfig groups the user and user-group configs, and
 * IUserSpecificDatenBroadcasterEntity extends the base broadcaster entity with a per-user check.
 */
namespace Dralelin.Infrastructure.Configuration
{
    /// <summary>
    /// Also clonable through Briraria.ICloner, so a copy of the switches can be changed without touching
    /// the original.
    /// </summary>
    public interface IMonitorFeaturesConfig : Briraria.ICloner<IMonitorFeaturesConfig>
    {
        /// <summary>
        /// LastUserColumnHeader is the only string in this interface; every other member from here
        /// to LastSchichtUpdateDatumEnabled is a Boolean switch with both getter and setter, so a
        /// clone's switches can be flipped one by one.
        /// </summary>
        System.String LastUserColumnHeader { get; set; }
        System.Boolean LastUserEnabled { get; set; }
        System.Boolean MandantSpecificFilesEnabled { get; set; }
        System.Boolean SamsStatusCheckEnabled { get; set; }
        System.Boolean SamsVerfallDatumEnabled { get; set; }
        System.Boolean SystemMonitorVisible { get; set; }
        System.Boolean TerminalAktivEnabled { get; set; }
        System.Boolean TerminalDetailsVisible { get; set; }
        System.Boolean TerminalWartungEnabled { get; set; }
        System.Boolean TerminalInfoEnabled { get; set; }
        System.Boolean TerminalLogEnabled { get; set; }
        System.Boolean TerminalSamEnabled { get; set; }
        System.Boolean TerminalSchichtEnabled { get; set; }
        System.Boolean TerminalSettingsEnabled { get; set; }
        System.Boolean TerminalStandortEnabled { get; set; }
        System.Boolean TerminalTelefonNummerEnabled { get; set; }
        System.Boolean TerminalDruckerSerienNummerEnabled { get; set; }
        System.Boolean TerminalZvtNummerEnabled { get; set; }
        System.Boolean TerminalTifEnabled { get; set; }
        System.Boolean UserSpecificFilesEnabled { get; set; }
        System.Boolean LastUserAliasName { get; set; }
        System.Boolean LastUserHaltestelleStandort { get; set; }
        System.Boolean ZwangsabmeldungVisible { get; set; }
        System.Boolean TerminalByteLengthEnabled { get; set; }
        System.Boolean TerminalBytePerSecondEnabled { get; set; }
        System.Boolean LastSchichtUpdateDatumEnabled { get; set; }
    }
    
    /// <summary>
    /// The property is get-only, so callers cannot swap the array through this interface. Its
    /// elements can still be replaced in place, because C# arrays stay writable through a read-only
    /// property.
    /// </summary>
    public interface IStatistikDeutschlandTicketFeatureConfig
    {
        StatistikDeutschlandTicketMandantConfig[] StatistikDeutschlandTicketConfigValues { get; }
    }
}

namespace Dralelin.Infrastructure.Database
{
    /// <summary>
    /// Each member carries a short code and a long text through Briraria.EnumCodeLongText. None has an
    /// empty code, unlike the one-letter codes of the other members.
    /// </summary>
    public enum DmlAction
    {
        /// <summary>
        /// None is declared first, so it has the value 0 and is what default(DmlAction) and an
        /// uninitialised field of this type hold.
        /// </summary>
        [Briraria.EnumCodeLongText("", "None")]
        None,
        /// <summary>
        /// Implicit values follow declaration order: None 0, Insert 1, Update 2, Delete 3, Select
        /// 4. Inserting a member in the middle shifts every later value, while the one-letter codes
        /// in the attributes stay as written.
        /// </summary>
        [Briraria.EnumCodeLongText("I", "Insert")]
        Insert,
        [Briraria.EnumCodeLongText("U", "Update")]
        Update,
        [Briraria.EnumCodeLongText("D", "Delete")]
        Delete,
        /// <summary>
        /// Loaded from the database and unchanged since; the first change marks it for update.
        /// </summary>
        [Briraria.EnumCodeLongText("S", "Select")]
        Select
    }
}

namespace Dralelin.Infrastructure.Database.UnitOfWork
{
    /// <summary>
    /// All members are read-only and describe who is working and from where. AccountId is nullable
    /// while AccountMandantId is a plain Int32, so a session can lack an account id but always
    /// reports a mandant id (0 if unset).
    /// </summary>
    public interface IDatabaseSessionContext
    {
        System.String ComputerName { get; }
        System.String IpAddress { get; }
        System.Int32 AccountMandantId { get; }
        System.String AccountName { get; }
        System.Nullable<System.Int32> AccountId { get; }
        Dralelin.Modules.AccessControl.Account Account { get; }
    }
}

namespace Dralelin.Infrastructure.DynamicGrid
{
    /// <summary>
    /// Text is first and therefore the default value, so a column whose type is never set is
    /// treated as Text.
    /// </summary>
    public enum ColumnType
    {
        Text,
        Checkbox
    }
    
    /// <summary>
    /// Both members are get-only, so an implementing type fixes a column's header and its position
    /// in the sort order; the shown code does not say which sort direction SortOrder implies.
    /// </summary>
    public interface IDataGridColumnAttribute
    {
        System.String ColumnHeader { get; }
        System.Int32 SortOrder { get; }
    }
}

namespace Dralelin.Infrastructure.Input
{
    /// <summary>
    /// Bild holds raw bytes with no format information attached; a null or empty array is allowed
    /// by the type, and any meaning of those cases lies with the callers.
    /// </summary>
    public interface IHasImage
    {
        System.Byte[] Bild { get; set; }
    }
}

namespace Dralelin.Infrastructure.Messages
{
    /// <summary>
    /// Password changes and resets are separate members rather than being folded into Update, so
    /// handlers can react to them apart from ordinary edits.
    /// </summary>
    public enum AccountChangedAction
    {
        Insert,
        Update,
        Delete,
        PasswordChange,
        PasswordReset
    }
}

namespace Dralelin.Infrastructure.Print
{
    /// <summary>
    /// GetLayoutVariables returns an IEnumerable, so an implementation may compute the names lazily
    /// on each enumeration; a caller that walks the result more than once may want to copy it into
    /// a list first.
    /// </summary>
    public interface IPrinterVariables
    {
        System.String LayoutName { get; }
        System.Int32 Version { get; }
        System.Collections.Generic.IEnumerable<System.String> GetLayoutVariables();
    }
}

namespace Dralelin.Infrastructure.Sprache
{
    /// <summary>
    /// VerfuegbareSprachen has a setter and is an array, so both the whole set and single entries
    /// can be replaced by any holder of the interface.
    /// </summary>
    public interface IMehrsprachigkeitFeatureConfig
    {
        SpracheKey[] VerfuegbareSprachen { get; set; }
    }
}

namespace Dralelin.License
{
    /// <summary>
    /// Docking is the first member and so the default value of ClientShellType.
    /// </summary>
    public enum ClientShellType
    {
        Docking,
        SupportTool,
        SingleModule
    }
    
    /// <summary>
    /// The license can be cloned through both the typed Briraria.ICloneable&lt;IDralelinLicense&gt; and
    /// the untyped System.ICloneable, so implementations provide both.
    /// </summary>
    public interface IDralelinLicense : Dralelin.Infrastructure.Configuration.IDralelinProjectNameService, Dralelin.Infrastructure.Authentication.IAuthenticationTypeProvider, Briraria.ICloneable<IDralelinLicense>, System.ICloneable
    {
        System.String CultureName { get; }
        System.String LicenseDescription { get; }
        IMonitorShellFeatures Shell { get; }
        System.String StandardModuleToken { get; }
        System.Boolean CheckPluginTokens { get; }
        /// <summary>
        /// ClientSettingsFolder is a System.Environment.SpecialFolder value, not a path;
        /// Environment.GetFolderPath turns it into a concrete folder on the current machine.
        /// </summary>
        System.Environment.SpecialFolder ClientSettingsFolder { get; }
        /// <summary>
        /// Unlike the get-only members above, these four (BerechtigungSystemConfig,
        /// AuthenticationConfig, DruckConfig and Modules) have setters, so they can be replaced
        /// after the license object exists, for example on a clone.
        /// </summary>
        Dralelin.License.LicenseSettings.IBerechtigungSystemConfig BerechtigungSystemConfig { get; set; }
        Dralelin.License.LicenseSettings.AuthenticationConfig AuthenticationConfig { get; set; }
        Dralelin.Modules.Druck.DruckTemplateEngineConfig DruckConfig { get; set; }
        /// <summary>
        /// Modules holds the concrete LicenseModule type, while GetModuleByToken hands out the
        /// ILicenseModule interface.
        /// </summary>
        LicenseModule[] Modules { get; set; }
        
        /// <summary>
        /// The parameter is matched against modules by screen token, in line with
        /// ILicenseModule.ScreenToken; what comes back for an unknown token depends on the
        /// implementation.
        /// </summary>
        ILicenseModule GetModuleByToken(System.String screenToken);
        void RegisterConfigsInContainer(Dralelin.Infrastructure.IDralelinContainerBuilder builder);
        /// <summary>
        /// The constraint limits T to BaseLicenseFeatureConfig or a subtype, the same base type
        /// that ILicenseModule.FeatureConfig exposes, so feature configs are fetched by their
        /// concrete type.
        /// </summary>
        T GetFeatureConfig<T>()
            where T : BaseLicenseFeatureConfig;
        System.Boolean HasToken(System.String token);
    }
    
    /// <summary>
    /// ILicenseModule, like the license, can be cloned both typed and untyped. FeatureTokens is an
    /// IReadOnlyCollection, so callers get a Count and can enumerate the tokens but cannot add or
    /// remove any through this interface.
    /// </summary>
    public interface ILicenseModule : Briraria.ICloneable<ILicenseModule>, System.ICloneable
    {
        System.String ScreenToken { get; }
        System.Collections.Generic.IReadOnlyCollection<System.String> FeatureTokens { get; }
        BaseLicenseFeatureConfig FeatureConfig { get; }
        System.String DisplayName { get; }
    }
    
    /// <summary>
    /// Nothing in this interface ties StandardUiTheme to SupportedUiThemes; any check that the
    /// standard theme is among the supported ones belongs to the implementation.
    /// </summary>
    public interface IMonitorShellFeatures
    {
        System.Boolean ApplyThemeChangeOnlyAtStartUp { get; }
        System.Boolean CanSaveAppUserState { get; }
        ClientShellType ShellType { get; }
        System.Boolean ShouldFilterBeSaved { get; }
        System.String StandardUiTheme { get; }
        System.String[] SupportedUiThemes { get; }
        System.String WindowName { get; }
    }
}

namespace Dralelin.License.LicenseSettings
{
    /// <summary>
    /// Returns the permission tokens, each paired with its UI group token (null when it has none).
    /// </summary>
    public interface IBerechtigungSystemConfig
    {
        (System.String BerechtigungsToken, System.String UIGruppenToken)[] GetConfig();
    }
}

namespace Dralelin.License.PasswordPolicies
{
    /// <summary>
    /// Validate has the shape of DataAnnotations validation: each ValidationResult carries an
    /// ErrorMessage and MemberNames. The account is typed as System.Object and defaults to null, so
    /// callers can validate a password without passing an account.
    /// </summary>
    public interface IPasswordPolicy
    {
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.String newPassword, System.String newPasswordConfirmation, System.Object account = default);
    }
}

namespace Dralelin.Modules
{
    /// <summary>
    /// The underlying type is byte, so the five members take the values 0 to 4 and fit in a single
    /// byte; None is 0 and the default.
    /// </summary>
    public enum PhotoFormat : byte
    {
        None,
        Jpeg,
        Png,
        Bmp,
        Gif
    }
}

namespace Dralelin.Modules.AboPause
{
    /// <summary>
    /// The Description texts are the display strings, read through
    /// System.ComponentModel.DescriptionAttribute. Renaming a member leaves the shown text
    /// unchanged, and editing a text leaves the member name unchanged.
    /// </summary>
    public enum AktiveAboPauseAuswahl
    {
        [System.ComponentModel.Description("Ja, zum Stichtag")]
        JaZumStichtag,
        [System.ComponentModel.Description("Nein, zum Stichtag")]
        NeinZumStichtag,
        [System.ComponentModel.Description("Ja, im Bereich")]
        JaImBereich,
        [System.ComponentModel.Description("Nein, im Bereich")]
        NeinImBereich
    }
}

namespace Dralelin.Modules.AccessControl
{
    /// <summary>
    /// Every member carries a two-letter code with a long text; the first member, Dralelin, is the
    /// default value.
    /// </summary>
    public enum BSCreationSource
    {
        [Briraria.EnumCodeLongText("AT", "Dralelin")]
        Dralelin,
        [Briraria.EnumCodeLongText("PT", "Patris")]
        Patris,
        [Briraria.EnumCodeLongText("JH", "Dalmevel interner Account")]
        DalmevelInternal,
        [Briraria.EnumCodeLongText("AD", "Active Directory")]
        AD,
        [Briraria.EnumCodeLongText("TR", "TRICS")]
        Trics
    }
    
    /// <summary>
    /// BenutzerGruppeFeature has a single member, so its default value is Vertriebsstelle rather
    /// than a neutral none.
    /// </summary>
    public enum BenutzerGruppeFeature
    {
        [Briraria.EnumCodeLongText("VS", "Vertriebsstelle")]
        Vertriebsstelle
    }
    
    /// <summary>
    /// UserNameIsId travels with AccountName so that readers know how to interpret the name.
    /// MandantId is nullable, so an identifier need not name a mandant.
    /// </summary>
    public interface IAccountIdentifier
    {
        System.String AccountName { get; }
        System.Boolean UserNameIsId { get; }
        System.Nullable<System.Int32> MandantId { get; }
    }
}

namespace Dralelin.Modules.AccessControl.GeraeteRegistrierung
{
    /// <summary>
    /// default(GeraeteRegistrierungResult) is BereitsRegistriert, the first member, so an unset
    /// result reads as a real outcome rather than as no result.
    /// </summary>
    public enum GeraeteRegistrierungResult
    {
        BereitsRegistriert,
        ErfolgreichRegistriert,
        MaxAnzahlGeraeteErreicht
    }
}

namespace Dralelin.Modules.AccessControl.Web
{
    /// <summary>
    /// This is an enum despite its name, and it lists 21 reasons a web customer or user operation
    /// can fail. BenutzerNichtBekannt is first and therefore the default value.
    /// </summary>
    public enum WebKundeBenutzerException
    {
        BenutzerNichtBekannt,
        BenutzerSchonAktiviert,
        BenutzerSchonVorhanden,
        BenutzerReadOnly,
        PasswortEntsprichtNichtDenRegeln,
        KundeNichtBekannt,
        KundeNichtEindeutig,
        KundeHatBereitsBenutzer,
        KundeNichtWebVerfuegbar,
        BenutzerHatBereitsKunde,
        PasswortGleichAltesPasswort,
        AccountKundeEmailUngleichBenutzer,
        AccountEmailUngleichBenutzername,
        BenutzerHatKeinPasswort,
        BenutzerHatBereitsPasswort,
        TokenAbgelaufen,
        TokenUngueltig,
        KundeEmailFehlt,
        AnmeldedatenUngueltig,
        BestehendeKundenDatenGeaendert,
        NichtLateinischeZeichenNichtErlaubt
    }
}

namespace Dralelin.Modules.Allgemein
{
    /// <summary>
    /// Ok is the first member, so an unset answer type reads as Ok.
    /// </summary>
    public enum AnswerType
    {
        Ok,
        Warning,
        Successful,
        Error
    }
    
    /// <summary>
    /// HatOffeneForderungAuswahl offers only two choices with display texts; the enum has no member
    /// for no selection.
    /// </summary>
    public enum HatOffeneForderungAuswahl
    {
        [System.ComponentModel.Description("Mit offener Forderung")]
        MitOffenerForderung,
        [System.ComponentModel.Description("Ohne offener Forderung")]
        OhneOffenerForderung
    }
}

namespace Dralelin.Modules.AppVerwaltung
{
    /// <summary>
    /// None has no EnumCodeLongText attribute at all, unlike DmlAction.None, which carries an empty
    /// code. Any lookup by code can therefore only ever yield System ("S") or User ("B").
    /// </summary>
    public enum AppType
    {
        None,
        [Briraria.EnumCodeLongText("S", "System")]
        System,
        [Briraria.EnumCodeLongText("B", "Benutzer")]
        User
    }
}

namespace Dralelin.Modules.DralelinStamm
{
    /// <summary>
    /// As in AppType, None is the default and carries no code, so only Druck ("D") and Email ("E")
    /// have codes.
    /// </summary>
    public enum DruckTemplateTyp
    {
        None,
        [Briraria.EnumCodeLongText("D", "Druck")]
        Druck,
        [Briraria.EnumCodeLongText("E", "E-Mail")]
        Email
    }
}

namespace Dralelin.Modules.BenutzerVerwaltung.Config
{
    /// <summary>
    /// Almost every member is a get-only Boolean visibility or behaviour switch. Six members have
    /// setters: the web user group name, the two token lifetimes, the anonymisation delay,
    /// InsertAccountWithId and WebKundeProfilDatenKundenArtCode.
    /// </summary>
    public interface IBenutzerFeatureConfig
    {
        System.Boolean AddBenutzerButtonSichtbar { get; }
        System.Boolean DeleteBenutzerButtonSichtbar { get; }
        System.Boolean RequestResetPasswordButtonSichtbar { get; }
        System.Boolean PersonalNummerIdSichtbar { get; }
        System.Boolean AnredeSichtbar { get; }
        System.Boolean FullNameSichtbar { get; }
        System.Boolean AccountNameReadOnly { get; }
        System.Boolean QualifikationenSichtbar { get; }
        System.Boolean DienststelleSichtbar { get; }
        System.Boolean FachbereichSichtbar { get; }
        System.Boolean UnternehmensbereichSichtbar { get; }
        System.Boolean PersonalNummerSichtbar { get; }
        System.Boolean MitarbeiterChipkartenNummerSichtbar { get; }
        System.Boolean StatischeIpSichtbar { get; }
        System.Boolean VornameSichtbar { get; }
        System.Boolean NachnameSichtbar { get; }
        System.Boolean BeschreibungSichtbar { get; }
        System.Boolean EmailSichtbar { get; }
        System.Boolean TelNrSichtbar { get; }
        System.Boolean StandortSichtbar { get; }
        System.Boolean GueltigAbSichtbar { get; }
        System.Boolean GueltigBisSichtbar { get; }
        System.Boolean NurGueltigeBenutzerFilterSichtbar { get; }
        System.Boolean MtBenutzerFilterSichtbar { get; }
        System.Boolean DralelinBenutzerFilterSichtbar { get; }
        System.Boolean BenutzerGruppeFilterSichtbar { get; }
        System.Boolean AlleMandantenAktiv { get; }
        System.Boolean GetAccountByName { get; }
        System.Boolean DeactivateAccountOnDelete { get; }
        System.Boolean DralelinQuelleFilterAktiv { get; }
        System.Boolean QuelleSichtbar { get; }
        System.Boolean ZeitlichGueltigSichtbar { get; }
        System.Boolean PatrisGruppeSichtbar { get; }
        System.Boolean ZeitlichGueltigStyleAktiv { get; }
        System.Boolean AktivStyleAktiv { get; }
        System.Boolean ToWebBenutzerButtonSichtbar { get; }
        System.String WebBenutzerGruppeBezeichnung { get; set; }
        /// <summary>
        /// The registration token lifetime is whole hours as Int32, while the password-reset
        /// lifetime below is a Single, so it can hold fractions: 1.5 means 90 minutes and 0.25
        /// means 15 minutes.
        /// </summary>
        System.Int32 WebBenutzerRegistrierungsTokenGueltigkeitStunden { get; set; }
        System.Single WebBenutzerPasswortZuruecksetzenTokenGueltigkeitStunden { get; set; }
        /// <summary>
        /// The anonymisation delay is counted in whole months after the GueltigBis date, as its
        /// name states; 0 is a valid Int32 value here.
        /// </summary>
        System.Int32 BenutzerAnonymisierungNachGueltigBisInMonaten { get; set; }
        System.Boolean AccountNameOnlyInteger { get; }
        System.Boolean AbteilungenSichtbar { get; }
        System.String AbteilungDisplayName { get; }
        System.Boolean InsertAccountWithId { get; set; }
        System.String WebKundeProfilDatenKundenArtCode { get; set; }
    }
    
    public interface IBenutzerGruppenFeatureConfig
    {
        System.Boolean ProduktSortimentZuweisungAktiv { get; }
        System.Boolean VererbungAktiv { get; }
        System.Boolean TerminalTokenAktiv { get; }
    }
    
    /// <summary>
    /// IBenutzerVerwaltungFeatureConfig bundles the user config and the user-group config behind
    /// one interface beside a single own switch, so consumers can take this one dependency to reach
    /// both.
    /// </summary>
    public interface IBenutzerVerwaltungFeatureConfig
    {
        System.Boolean DefaultAccountManagementRequestsAktiv { get; }
        IBenutzerFeatureConfig BenutzerFeatureConfig { get; }
        IBenutzerGruppenFeatureConfig BenutzerGruppenFeatureConfig { get; }
    }
}

namespace Dralelin.Modules.Benutzerverwaltung.Account
{
    public enum StatischerBenutzerBereich
    {
        AboOnline,
        SystemAccount
    }
}

namespace Dralelin.Modules.Berichte
{
    /// <summary>
    /// CSV is the first member and therefore the default format.
    /// </summary>
    public enum ReportFormat
    {
        CSV,
        HTML5,
        PDF,
        DOCX,
        XLS,
        XLSX
    }
}

namespace Dralelin.Modules.Berichte.CYRIVO.UmsatzKassenkreise
{
    public enum Kassenkreise
    {
        Konstanz,
        Meersburg,
        Friedrichshafen
    }
}

namespace Dralelin.Modules.Berichte.BerichtVersand
{
    /// <summary>
    /// The codes here are lowercase single letters, unlike the uppercase codes of most enums in
    /// this document, so any lookup by code that compares case-sensitively must use them in
    /// lowercase.
    /// </summary>
    public enum IntervalType
    {
        [Briraria.EnumCodeLongText("t", "Täglich")]
        Taeglich,
        [Briraria.EnumCodeLongText("w", "Wöchentlich")]
        Woechentlich,
        [Briraria.EnumCodeLongText("m", "Monatlich")]
        Monatlich
    }
}

namespace Dralelin.Modules.ClientState
{
    /// <summary>
    /// The codes are the symbols "N", "-" and "+" rather than letters, so stored values are these
    /// characters.
    /// </summary>
    public enum ShellWindowState
    {
        [Briraria.EnumCodeLongText("N", "Normal")]
        Normal,
        [Briraria.EnumCodeLongText("-", "Minimiert")]
        Minimiert,
        [Briraria.EnumCodeLongText("+", "Maximiert")]
        Maximiert
    }
}

namespace Dralelin.Modules.DatenBroadcaster
{
    /// <summary>
    /// Subscribe and Unsubscribe take System.Object, so the contract does not restrict what kind of
    /// object may subscribe.
    /// </summary>
    public interface IClientDatenBroadcaster
    {
        void Subscribe(System.Object subscriber);
        void Unsubscribe(System.Object subscriber);
    }
    
    /// <summary>
    /// SynchronizationsZeitpunkt is nullable and settable, so an entity can exist without a
    /// synchronisation time. HasEqualId lets entities be matched by identifier rather than by
    /// reference.
    /// </summary>
    public interface IDatenBroadcasterEntity
    {
        System.Nullable<System.DateTime> SynchronizationsZeitpunkt { get; set; }
        System.Int32 MandantId { get; set; }
        System.Boolean HasEqualId(IDatenBroadcasterEntity entity);
    }
    
    /// <summary>
    /// SynchronisationsZeitpunkt here is a non-nullable DateTime, so a full-data response always
    /// carries a time. GetDataObject returns an untyped object that callers must cast.
    /// </summary>
    public interface IFullDataResponse
    {
        System.DateTime SynchronisationsZeitpunkt { get; }
        System.Object GetDataObject();
    }
    
    /// <summary>
    /// ITemporaryDatenBroadcasterEntity does not extend IDatenBroadcasterEntity, so a type has to
    /// implement both if it is to be broadcast and also checked with IsValid.
    /// </summary>
    public interface ITemporaryDatenBroadcasterEntity
    {
        System.Boolean IsValid();
    }
    
    /// <summary>
    /// IUserSpecificDatenBroadcasterEntity adds a check by user id on top of the base entity, so an
    /// entity of this kind can be tested against a given user.
    /// </summary>
    public interface IUserSpecificDatenBroadcasterEntity : IDatenBroadcasterEntity
    {
        System.Boolean IsForUser(System.Int32 userId);
    }
}

namespace Dralelin.Modules.DatenBroadcaster.EventManager
{
    /// <summary>
    /// Both events carry a System.Type, not data, so a handler learns only which type changed and
    /// whether a delta or a full update is due, and fetches the data itself.
    /// </summary>
    public interface IDatenBroadcasterServerEventManager
    {
        event System.EventHandler<Briraria.EventArgs<System.Type>> UpdateDelta;
        event System.EventHandler<Briraria.EventArgs<System.Type>> UpdateAll;
    }
}

namespace Dralelin.Modules.Datentransfer
{
    /// <summary>
    /// All nine permissions have setters, so a holder of the interface can switch single file and
    /// folder operations on or off.
    /// </summary>
    public interface IServerDatenZugriffFeatureConfig
    {
        System.Boolean CanCreateFolder { get; set; }
        System.Boolean CanDeleteFolder { get; set; }
        System.Boolean CanDownloadFolder { get; set; }
        System.Boolean CanMove { get; set; }
        System.Boolean CanDelete { get; set; }
        System.Boolean CanUndo { get; set; }
        System.Boolean CanSort { get; set; }
        System.Boolean CanUploadFile { get; set; }
        System.Boolean CanDownloadFile { get; set; }
    }
}

namespace Dralelin.Modules.DokumentenArchiv
{
    /// <summary>
    /// FileDataLocation has no None member, so its default value is the first member, Doxis.
    /// </summary>
    public enum FileDataLocation
    {
        [Briraria.EnumCodeLongText("DOX", "Doxis")]
        Doxis,
        [Briraria.EnumCodeLongText("ADB", "Datenbank")]
        Datenbank,
        [Briraria.EnumCodeLongText("ADA", "Dokumentenarchiv Microservice")]
        DokumentenarchivMicroservice
    }
    
    /// <summary>
    /// None is the default and has the code "-", the same placeholder code FileType.None uses.
    /// </summary>
    public enum FileSource
    {
        [Briraria.EnumCodeLongText("-", "Unbekannte Quelle")]
        None,
        [Briraria.EnumCodeLongText("SCA", "Scanner")]
        Scanner,
        [Briraria.EnumCodeLongText("DS", "Dateisystem")]
        Dateisystem,
        [Briraria.EnumCodeLongText("SYS", "Dralelin")]
        DralelinSystem,
        [Briraria.EnumCodeLongText("U", "Benutzer")]
        User
    }
    
    /// <summary>
    /// FileType has 16 members with codes from one to three characters; None uses "-" as its code.
    /// </summary>
    public enum FileType
    {
        [Briraria.EnumCodeLongText("-", "Ohne Typ")]
        None,
        [Briraria.EnumCodeLongText("N", "Notiz")]
        Notiz,
        [Briraria.EnumCodeLongText("WT", "Microsoft® Word Template")]
        WordTemplate,
        [Briraria.EnumCodeLongText("WTB", "Microsoft® Word Template Baustein")]
        WordTemplateBaustein,
        [Briraria.EnumCodeLongText("W", "Microsoft® Word")]
        WordDokument,
        [Briraria.EnumCodeLongText("PDF", "Adobe® PDF")]
        Pdf,
        [Briraria.EnumCodeLongText("E", "Email")]
        Email,
        [Briraria.EnumCodeLongText("B", "Bild")]
        Bild,
        [Briraria.EnumCodeLongText("TXT", "Text")]
        Text,
        [Briraria.EnumCodeLongText("TT", "Text Template")]
        TextTemplate,
        [Briraria.EnumCodeLongText("CSV", "Character-Seperated Values")]
        Csv,
        [Briraria.EnumCodeLongText("BAR", "Barcode")]
        Barcode,
        [Briraria.EnumCodeLongText("HTM", "Html")]
        Html,
        [Briraria.EnumCodeLongText("HT", "Html Template")]
        HtmlTemplate,
        [Briraria.EnumCodeLongText("XML", "Xml")]
        Xml,
        [Briraria.EnumCodeLongText("S", "Sonstiges")]
        Sonstiges
    }
    
    public interface IDokumentEmailEmpfaengerProvider
    {
        DokumentEmailEmpfaenger[] GetDokumentEmailEmpfaenger();
    }
    
    public interface IInsertDokumentFileActionContext
    {
        DokumentKey DokumentKey { get; set; }
        Dralelin.Modules.Druck.DruckTemplateArt DruckTemplateArt { get; set; }
        Dralelin.Modules.AccessControl.AccountOverview ErstellenderAccount { get; set; }
    }
    
    /// <summary>
    /// Each Description holds the variable's text name. For most members it equals the member name,
    /// but Vorname, Nachname and Benutzername differ in case ("VorName", "NachName",
    /// "BenutzerName"), so a case-sensitive match on descriptions and one on member names disagree
    /// for these three.
    /// </summary>
    public enum TextVariable
    {
        [System.ComponentModel.Description("VorName")]
        Vorname,
        [System.ComponentModel.Description("NachName")]
        Nachname,
        [System.ComponentModel.Description("ZusatzName")]
        ZusatzName,
        [System.ComponentModel.Description("BenutzerName")]
        Benutzername,
        [System.ComponentModel.Description("Datum")]
        Datum,
        [System.ComponentModel.Description("DatumUhrzeit")]
        DatumUhrzeit,
        [System.ComponentModel.Description("Passwort")]
        Passwort,
        [System.ComponentModel.Description("EMailAdressen")]
        EMailAdressen,
        [System.ComponentModel.Description("Ticketnummer")]
        Ticketnummer,
        [System.ComponentModel.Description("Anrede")]
        Anrede,
        [System.ComponentModel.Description("Titel")]
        Titel,
        [System.ComponentModel.Description("SachbearbeiterName")]
        SachbearbeiterName,
        [System.ComponentModel.Description("SachbearbeiterTelefonNummer")]
        SachbearbeiterTelefonNummer,
        [System.ComponentModel.Description("SachbearbeiterEmailAdresse")]
        SachbearbeiterEmailAdresse,
        [System.ComponentModel.Description("GenderSpezifischesSuffixR")]
        GenderSpezifischesSuffixR,
        [System.ComponentModel.Description("FirmenName")]
        FirmenName,
        [System.ComponentModel.Description("DebitorNummer")]
        DebitorNummer,
        [System.ComponentModel.Description("AnlageNummer")]
        AnlageNummer,
        [System.ComponentModel.Description("Email")]
        Email,
        [System.ComponentModel.Description("FaxNummer")]
        FaxNummer,
        [System.ComponentModel.Description("FirmenUmsatzsteuerIdentifikationsNummer")]
        FirmenUmsatzsteuerIdentifikationsNummer,
        [System.ComponentModel.Description("HauptProduktBezeichnung")]
        HauptProduktBezeichnung,
        [System.ComponentModel.Description("HauptProduktFahrtbereichPreisstufe")]
        HauptProduktFahrtbereichPreisstufe,
        [System.ComponentModel.Description("HauptProduktGueltigAb")]
        HauptProduktGueltigAb,
        [System.ComponentModel.Description("HauptProduktGueltigBis")]
        HauptProduktGueltigBis,
        [System.ComponentModel.Description("HauptProduktNmAppInstanzNummer")]
        HauptProduktNmAppInstanzNummer,
        [System.ComponentModel.Description("HauptProduktNutzermediumId")]
        HauptProduktNutzermediumId,
        [System.ComponentModel.Description("HauptProduktSelektor")]
        HauptProduktSelektor,
        [System.ComponentModel.Description("HauptProduktTyp")]
        HauptProduktTyp,
        [System.ComponentModel.Description("HausNummer")]
        HausNummer,
        [System.ComponentModel.Description("HausNummerZusatz")]
        HausNummerZusatz,
        [System.ComponentModel.Description("HausNummerZusatzTrennung")]
        HausNummerZusatzTrennung,
        [System.ComponentModel.Description("KuendigungsDatum")]
        KuendigungsDatum,
        [System.ComponentModel.Description("KundenGeburtsDatum")]
        KundenGeburtsDatum,
        [System.ComponentModel.Description("KundenGeburtsLand")]
        KundenGeburtsLand,
        [System.ComponentModel.Description("KundenGeburtsOrt")]
        KundenGeburtsOrt,
        [System.ComponentModel.Description("KundenName")]
        KundenName,
        [System.ComponentModel.Description("KundenNummer")]
        KundenNummer,
        [System.ComponentModel.Description("KundenOrt")]
        KundenOrt,
        [System.ComponentModel.Description("KundenStrasse")]
        KundenStrasse,
        [System.ComponentModel.Description("LandId")]
        LandId,
        [System.ComponentModel.Description("LandName")]
        LandName,
        [System.ComponentModel.Description("NebenProdukt1Bezeichnung")]
        NebenProdukt1Bezeichnung,
        [System.ComponentModel.Description("NebenProdukt1Selektor")]
        NebenProdukt1Selektor,
        [System.ComponentModel.Description("NebenProdukt1Typ")]
        NebenProdukt1Typ,
        [System.ComponentModel.Description("NebenProdukt2Bezeichnung")]
        NebenProdukt2Bezeichnung,
        [System.ComponentModel.Description("NebenProdukt2Selektor")]
        NebenProdukt2Selektor,
        [System.ComponentModel.Description("NebenProdukt2Typ")]
        NebenProdukt2Typ,
        [System.ComponentModel.Description("NebenProdukt3Bezeichnung")]
        NebenProdukt3Bezeichnung,
        [System.ComponentModel.Description("NebenProdukt3Selektor")]
        NebenProdukt3Selektor,
        [System.ComponentModel.Description("NebenProdukt3Typ")]
        NebenProdukt3Typ,
        [System.ComponentModel.Description("Ort")]
        Ort,
        [System.ComponentModel.Description("PostfachOderAnschriftAdresse")]
        PostfachOderAnschriftAdresse,
        [System.ComponentModel.Description("PostfachOderAnschriftLandId")]
        PostfachOderAnschriftLandId,
        [System.ComponentModel.Description("PostfachOderAnschriftLandName")]
        PostfachOderAnschriftLandName,
        [System.ComponentModel.Description("PostfachOderAnschriftOrt")]
        PostfachOderAnschriftOrt,
        [System.ComponentModel.Description("PostfachOderAnschriftPostleitzahl")]
        PostfachOderAnschriftPostleitzahl,
        [System.ComponentModel.Description("Postleitzahl")]
        Postleitzahl,
        [System.ComponentModel.Description("RechnungsNummer")]
        RechnungsNummer,
        [System.ComponentModel.Description("RvSepaSperrDatum")]
        RvSepaSperrDatum,
        [System.ComponentModel.Description("RvSepaSperrGrund")]
        RvSepaSperrGrund,
        [System.ComponentModel.Description("SepaBankleitzahl")]
        SepaBankleitzahl,
        [System.ComponentModel.Description("SepaBusinessIdentifierCode")]
        SepaBusinessIdentifierCode,
        [System.ComponentModel.Description("SepaDatum")]
        SepaDatum,
        [System.ComponentModel.Description("SepaGlaeubigerIdentifikationsNummer")]
        SepaGlaeubigerIdentifikationsNummer,
        [System.ComponentModel.Description("SepaInternationalBankAccountNumber")]
        SepaInternationalBankAccountNumber,
        [System.ComponentModel.Description("SepaKontoInhaber")]
        SepaKontoInhaber,
        [System.ComponentModel.Description("SepaMandatsId")]
        SepaMandatsId,
        [System.ComponentModel.Description("SepaNameKreditinstitut")]
        SepaNameKreditinstitut,
        [System.ComponentModel.Description("SepaOrt")]
        SepaOrt,
        [System.ComponentModel.Description("SepaSperrDatum")]
        SepaSperrDatum,
        [System.ComponentModel.Description("SepaSperrGrund")]
        SepaSperrGrund,
        [System.ComponentModel.Description("Strasse")]
        Strasse,
        [System.ComponentModel.Description("TauschHauptProduktBezeichnung")]
        TauschHauptProduktBezeichnung,
        [System.ComponentModel.Description("TauschHauptProduktFahrtbereichPreisstufe")]
        TauschHauptProduktFahrtbereichPreisstufe,
        [System.ComponentModel.Description("TauschHauptProduktGueltigAb")]
        TauschHauptProduktGueltigAb,
        [System.ComponentModel.Description("TauschHauptProduktGueltigBis")]
        TauschHauptProduktGueltigBis,
        [System.ComponentModel.Description("TauschHauptProduktNmAppInstanzNummer")]
        TauschHauptProduktNmAppInstanzNummer,
        [System.ComponentModel.Description("TauschHauptProduktNutzermediumId")]
        TauschHauptProduktNutzermediumId,
        [System.ComponentModel.Description("TauschHauptProduktSelektor")]
        TauschHauptProduktSelektor,
        [System.ComponentModel.Description("TauschHauptProduktTyp")]
        TauschHauptProduktTyp,
        [System.ComponentModel.Description("TauschNebenProdukt1Bezeichnung")]
        TauschNebenProdukt1Bezeichnung,
        [System.ComponentModel.Description("TauschNebenProdukt1Selektor")]
        TauschNebenProdukt1Selektor,
        [System.ComponentModel.Description("TauschNebenProdukt1Typ")]
        TauschNebenProdukt1Typ,
        [System.ComponentModel.Description("TauschNebenProdukt2Bezeichnung")]
        TauschNebenProdukt2Bezeichnung,
        [System.ComponentModel.Description("TauschNebenProdukt2Selektor")]
        TauschNebenProdukt2Selektor,
        [System.ComponentModel.Description("TauschNebenProdukt2Typ")]
        TauschNebenProdukt2Typ,
        [System.ComponentModel.Description("TauschNebenProdukt3Bezeichnung")]
        TauschNebenProdukt3Bezeichnung,
        [System.ComponentModel.Description("TauschNebenProdukt3Selektor")]
        TauschNebenProdukt3Selektor,
        [System.ComponentModel.Description("TauschNebenProdukt3Typ")]
        TauschNebenProdukt3Typ,
        [System.ComponentModel.Description("TauschZeitpunkt")]
        TauschZeitpunkt,
        [System.ComponentModel.Description("TelefonNummerFirma")]
        TelefonNummerFirma,
        [System.ComponentModel.Description("TelefonNummerMobil")]
        TelefonNummerMobil,
        [System.ComponentModel.Description("TelefonNummerPrivat")]
        TelefonNummerPrivat,
        [System.ComponentModel.Description("Uhrzeit")]
        Uhrzeit,
        [System.ComponentModel.Description("VertragAnonymisierungsDatumUhrzeit")]
        VertragAnonymisierungsDatumUhrzeit,
        [System.ComponentModel.Description("VertretenDurchRolleText")]
        VertretenDurchRolleText,
        [System.ComponentModel.Description("VertreterRolle")]
        VertreterRolle,
        [System.ComponentModel.Description("Token")]
        Token,
        [System.ComponentModel.Description("NutzerVorName")]
        NutzerVorName,
        [System.ComponentModel.Description("NutzerNachName")]
        NutzerNachName
    }
}

namespace Dralelin.Modules.DokumentenArchiv.Config
{
    /// <summary>
    /// All three switches are get-only, so they cannot be changed through this interface.
    /// </summary>
    public interface IDokumentenArchivFeatureConfig
    {
        System.Boolean ShowInDoxisAnzeigen { get; }
        System.Boolean DisableDokumentButtons { get; }
        System.Boolean MetadataErstellungDeaktiviert { get; }
    }
}

namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// None is first and the default, so an unset compliance level means no PDF/A level is
    /// requested.
    /// </summary>
    public enum DralelinPdfComplianceLevel
    {
        None,
        PdfA1B,
        PdfA2B,
        PdfA2U,
        PdfA3B,
        PdfA3U
    }
}
