/*
 * Defines the application's permission keys as string constants, grouped under nested static
 * classes whose nesting only shapes the C# access path, as in
 * BerechtigungTokens.Stammdaten.AboOnline.ViewInhalte. Code that uses a constant gets only its
 * string value. That text, exact in spelling, case and underscores, is the real key; the member
 * name is a handle that can differ from it. Because these are const fields, each value is copied
 * at compile time into every assembly that reads it, so an edited value reaches another assembly
 * only once that assembly is rebuilt. Nothing here holds state or runs code, so there is no call
 * order to keep.
 */
namespace Dralelin.Authorization
{
    /// <summary>
    /// Only const string fields live here. Const makes each one usable where C# demands a constant:
    /// attribute arguments, switch case labels and other constant expressions, including
    /// concatenations of constants. Turning a field into static readonly would still compile here
    /// but would break any such use. The class is static, so it can neither be instantiated nor
    /// derived from.
    /// </summary>
    public static class BerechtigungTokens
    {
        /// <summary>
        /// Most values follow prefix_Name, with prefixes such as is_, view_, write_, manage_, use_
        /// and mt_, but not all do. "ADMIN", "viewVkp", "DralelinWeb" and
        /// "createMobileTarifDatabase" have no underscore at all, and the TelviliaEH keys put the
        /// action after the underscore. Code that splits a key at its first underscore therefore
        /// cannot treat the left part as a uniform prefix.
        /// </summary>
        public const string IsDralelin = "is_Dralelin";
        public const string IsMT = "is_MT";
        public const string IsApp = "is_App";
        public const string IsWebKunde = "is_WebKunde";
        /// <summary>
        /// IsKassa is "is_Kassa", a different key from Kassa.ViewKassa ("view_Kassa") and from
        /// VertriebsSystem.Kasse.ViewKasse ("view_VtsKasse"); nothing in the three strings links
        /// them.
        /// </summary>
        public const string IsKassa = "is_Kassa";

        /// <summary>
        /// This is the only value in BerechtigungTokens with the auth_ prefix, so any listing or
        /// filter built on view_ and write_ keys leaves it out.
        /// </summary>
        public const string AuthorisierungWebserviceSignierung = "auth_WebserviceSignierung";

        /// <summary>
        /// Value case need not follow the member name: ViewFahrplanAuskunft holds
        /// "view_Fahrplanauskunft" with a lowercase a, and ViewMaterialVerwaltung and
        /// ViewFinanzWesen below do the same. A key rebuilt from the member name, such as "view_"
        /// plus "FahrplanAuskunft", would differ from this value by that one letter.
        /// </summary>
        public const string ViewFahrplanAuskunft = "view_Fahrplanauskunft";
        public const string ViewStatistik = "view_Statistik";
        public const string ViewVerbundtarifVerwaltung = "view_VerbundtarifVerwaltung";
        public const string ViewSchichtverwaltung = "view_Schichtverwaltung";
        public const string ViewTarifInfotexte = "view_TarifInfotexte";
        public const string ViewStammdatenSortierung = "view_StammdatenSortierung";
        public const string ViewIonProtokoll = "view_IonProtokoll";
        public const string ViewVdvDatenStatus = "view_VdvDatenStatus";
        public const string ViewKaAnwendungsfaelle = "view_KaAnwendungsfaelle";
        public const string ViewVeranstaltungsFahrscheine = "view_VeranstaltungsFahrscheine";
        public const string ViewTaxiModule = "view_TaxiModule";
        public const string ViewMtNachrichtenModule = "view_MtNachrichtenModule";
        public const string ViewAppVerwaltung = "view_AppVerwaltung";
        public const string ViewMaterialVerwaltung = "view_Materialverwaltung";
        /// <summary>
        /// Materialverwaltung and Finanzwesen come as view_ and write_ pairs sharing one stem. The
        /// write value is its own string and does not contain the view value, so the text of one
        /// key does not imply the other.
        /// </summary>
        public const string WriteMaterialVerwaltung = "write_Materialverwaltung";
        public const string ViewFormulare = "view_Formulare";
        public const string ViewDokumentenVerwaltung = "view_DokumentenVerwaltung";
        public const string ViewServiceAnfrage = "view_ServiceAnfrage";
        public const string ViewMtVerwaltung = "view_MtVerwaltung";
        public const string ViewWebMandantenverwaltung = "view_WebMandantenverwaltung";
        public const string ViewGdpdu = "view_Gdpdu";
        public const string ViewKassiererKonto = "view_KassiererKonto";
        public const string ViewOfflineDatenentsorgung = "view_OfflineDatenentsorgung";
        public const string ViewDralelinImporter = "view_DralelinImporter";
        public const string ViewMassenlauf = "view_Massenlauf";
        public const string ViewNachrichtenModule = "view_NachrichtenModule";
        public const string ViewFinanzWesen = "view_Finanzwesen";
        public const string WriteFinanzWesen = "write_Finanzwesen";
        public const string ViewVertriebstellenabrechnung = "view_Vertriebstellenabrechnung";

        /// <summary>
        /// The one all-uppercase value, with no prefix; it matches only as exactly "ADMIN".
        /// </summary>
        public const string Admin = "ADMIN";

        /// <summary>
        /// A second run of is_ keys, apart from the run at the top of the class; grouping inside
        /// this class is by position only and leaves no mark in the values.
        /// </summary>
        public const string IsKundenCenter = "is_KundenCenter";
        public const string IsBackOffice = "is_BackOffice";

        /// <summary>
        /// Both values end in "Module" although the member names do not: ViewMahnwesen is
        /// "view_MahnwesenModule" and ViewStrafantragswesen is "view_StrafantragswesenModule".
        /// </summary>
        public const string ViewMahnwesen = "view_MahnwesenModule";
        public const string ViewStrafantragswesen = "view_StrafantragswesenModule";

        /// <summary>
        /// The use_ values continue in lower camel case, "use_samServer" and "use_mobilitySdk",
        /// unlike the capitalised view_ stems. "use_samServer" is also a separate key from
        /// Stammdaten.AllgemeineKonfiguration.ViewSAM ("view_SAM").
        /// </summary>
        public const string UseSamServer = "use_samServer";

        public const string UseMobilitySdk = "use_mobilitySdk";

        public const string ViewDralelinProtokoll = "view_DralelinProtokoll";
        /// <summary>
        /// This value carries no "view_" prefix and does not contain "Dralelin", although
        /// ViewDralelinProtokoll above does. Both keys must be granted separately.
        /// </summary>
        public const string DralelinProtokollZugriff = "atriumprotokoll_access";
        /// <summary>
        /// Despite its member name, the value is the generic "export_access", with nothing naming
        /// the protocol it belongs to. Zugriffsprotokoll.ExportZugriffsprotokoll is
        /// "export_Zugriffsprotokoll", so the two are separate keys.
        /// </summary>
        public const string DralelinProtokollExportZugriff = "export_access";

        /// <summary>
        /// Starts with a lowercase "ueber" and is a different key from
        /// DralelinMonitor.ViewDralelinMonitor ("view_DralelinMonitor"), even though both end in
        /// DralelinMonitor.
        /// </summary>
        public const string ViewUeberDralelinMonitor = "view_ueberDralelinMonitor";

        public const string ViewDralelinSettings = "view_DralelinSettings";

        public const string ViewAufgabenPlaner = "view_AufgabenPlaner";

        public const string WriteAufgabenPlaner = "write_AufgabenPlaner";

        /// <summary>
        /// The member has an English name but holds "view_BenutzerEinstellungen", so searching the
        /// values for "UserSettings" finds nothing.
        /// </summary>
        public const string ViewUserSettings = "view_BenutzerEinstellungen";

        /// <summary>
        /// Holds "view_MTSettings", with MT in upper case unlike the Mt spelling elsewhere. The
        /// per-device settings key is DralelinMonitor.GeraeteDetailWindow.ViewMtEinstellungen,
        /// "view_MtEinstellungenGeraet".
        /// </summary>
        public const string ViewMtSettingsGlobal = "view_MTSettings";

        public const string ViewFapVerwaltung = "view_FapVerwaltung";

        /// <summary>
        /// The mt_ values mix case after the prefix. "mt_Login", "mt_Verkauf",
        /// "mt_FreitextNachricht" and "mt_Taetigkeitserfassung" are capitalised, while "mt_create",
        /// "mt_edit", "mt_delete" and "mt_editstatus" are all lowercase, so each must be reproduced
        /// exactly as written.
        /// </summary>
        public const string MtLogin = "mt_Login";
        public const string MtVerkauf = "mt_Verkauf";
        public const string MtCreate = "mt_create";
        public const string MtEdit = "mt_edit";
        public const string MtDelete = "mt_delete";
        public const string MtEditStatus = "mt_editstatus";
        public const string MtFreitextNachricht = "mt_FreitextNachricht";
        public const string MtTaetigkeitsErfassung = "mt_Taetigkeitserfassung";

        /// <summary>
        /// Uses the name_access shape, with access as a suffix, as do DralelinProtokollZugriff
        /// above and TelviliaEH's "hgs_access"; DralelinWeb.AboApi instead puts it in front as
        /// "access_AboApi".
        /// </summary>
        public const string MtErhebenZugriiff = "mterheben_access";

        #region View Registration

        /// <summary>
        /// The value is "view_MtRegistry", not the German word in the member name.
        /// </summary>
        public const string ViewMtRegistrierung = "view_MtRegistry";

        #endregion

        #region Komponenten

        #region Dralelin Monitor

        /// <summary>
        /// Monitor keys nest three levels deep, down to GeraeteDetailWindow.TransactionIntegrity.
        /// Each level only lengthens the access path: no nested value contains
        /// ViewDralelinMonitor's text, e.g. "view_MtWartung" is not "view_DralelinMonitor" plus
        /// anything.
        /// </summary>
        public static class DralelinMonitor
        {
            public const string ViewDralelinMonitor = "view_DralelinMonitor";
            public const string ViewGeraeteDetails = "view_GeraeteDetails";
            public const string ViewLogs = "view_Logs";

            public static class GeraeteDetailWindow
            {
                public const string ViewMtWartung = "view_MtWartung";
                public const string ViewMtInformation = "view_MtInformation";
                public const string ViewMtEinstellungen = "view_MtEinstellungenGeraet";
                public const string ViewMtProtokoll = "view_MtProtokoll";
                public const string ViewSecureAccessModule = "view_SecureAccessModule";
                public const string ViewTifDetails = "view_TifDetails";

                public static class TransactionIntegrity
                {
                    /// <summary>
                    /// The one bookout_ value in this class. It sits inside the view_ keys of the
                    /// detail window but follows none of their prefixes.
                    /// </summary>
                    public const string BookoutTifs = "bookout_Tifs";
                }
            }
        }

        #endregion

        #region Dralelin Web

        public static class DralelinWeb
        {
            /// <summary>
            /// In other classes a Token member holds a view_ key, but here it holds the bare
            /// "DralelinWeb". WebAccount and AboOnlinePrivatBenutzer are the bare "WebAccount" and
            /// "AboOnline" too, and "AboOnline" is a separate key from Stammdaten.ViewAboOnline,
            /// "view_AboOnline".
            /// </summary>
            public const string Token = "DralelinWeb";
            public const string WebAccount = "WebAccount";
            public const string AboOnlinePrivatBenutzer = "AboOnline";
            public const string OnlineVerwalter = "is_OnlineVerwalter";
            public const string ViewUntergeordneteKundenDetails = "view_UntergeordneteKundenDetails";
            public const string AboApi = "access_AboApi";
        }

        #endregion

        #region Benutzerverwaltung

        public static class Benutzerverwaltung
        {
            /// <summary>
            /// The view key is "view_AccessControl", while its write partner is
            /// "write_Benutzerverwaltung". The two share no stem, so one cannot be derived from the
            /// other by swapping view_ for write_, as works for the Token and TokenWrite pairs
            /// further down.
            /// </summary>
            public const string ViewBenutzerVerwaltung = "view_AccessControl";
            public const string WriteBenutzerVerwaltung = "write_Benutzerverwaltung";
            public const string ViewWebBenutzerverwaltung = "view_WebBenutzerverwaltung";

            /// <summary>
            /// SubPermissions only groups names. "view_Benutzergruppen" and the other values here
            /// do not contain "view_AccessControl", so the strings alone do not tie a
            /// sub-permission to its module key.
            /// </summary>
            public static class SubPermissions
            {
                public const string ViewBenutzergruppen = "view_Benutzergruppen";
                public const string ViewBerechtigungen = "view_Berechtigungen";
                public const string ViewPin = "view_Pin";
                public const string ViewAnmeldungen = "view_Anmeldungen";
                public const string ViewZwangsabmeldung = "view_Zwangsabmeldung";

                /// <summary>
                /// This value contains the non-ASCII ü. An ordinal comparison treats the
                /// precomposed ü and the form of u plus a combining diaeresis as different strings,
                /// so anything that writes or reads this key must keep the same encoding and
                /// normalisation form.
                /// </summary>
                public const string WritePasswortReset = "write_PasswortZurücksetzen";
                /// <summary>
                /// English member names map to German values here: WriteNewUser is
                /// "write_NeuenBenutzerAnlegen", and the two user-group members hold
                /// "write_BenutzergruppenVerwalten" and "write_BenutzergruppenBerechtigung".
                /// </summary>
                public const string WriteNewUser = "write_NeuenBenutzerAnlegen";
                public const string WriteUserGroupManage = "write_BenutzergruppenVerwalten";
                public const string WriteUserGroupPermission = "write_BenutzergruppenBerechtigung";

                public const string ViewEmailVerteilergruppen = "view_EmailVerteilergruppen";
            }
        }

        #endregion

        #region Bericht

        public static class Bericht
        {
            /// <summary>
            /// Every value in this class starts with "view_Bericht", including ViewBerichtVersand
            /// as "view_BerichteVersand". A prefix test against ViewBericht would therefore match
            /// all seven keys, not just the module key; an exact comparison tells them apart.
            /// </summary>
            public const string ViewBericht = "view_Bericht";
            public const string ViewBerichtFlottenKontoauszug = "view_BerichtFlottenKontoauszug";
            public const string ViewBerichtFlottenKontenSaldenListe = "view_BerichtFlottenKontenSaldenListe";
            public const string ViewBerichtTarifliste = "view_BerichtTarifliste";
            public const string ViewBerichtTransportStatistik = "view_BerichtTransportStatistik";
            public const string ViewBerichtTagesabrechnung = "view_BerichtTagesabrechnung";
            public const string ViewBerichtVersand = "view_BerichteVersand";
        }

        #endregion

        #region Chat

        public static class Chat
        {
            public const string ViewChatProtokoll = "view_ChatProtokoll";
        }

        #endregion

        #region ControllingModule

        public static class ControllingModule
        {
            /// <summary>
            /// The module key is "view_ControllingModul", with Modul rather than Module, and
            /// Stammdaten.BuchungsEngine.ViewControlling ("view_Controlling") is a prefix of it.
            /// </summary>
            public const string Token = "view_ControllingModul";

            public static class SubPermissions
            {
                /// <summary>
                /// Unlike most sub-permissions, this value is the module Token followed by
                /// "_AlleKassierer". KassiererModule.SubPermissions has a member with the same name
                /// but its own value, "view_KassiererModul_AlleKassierer", so the enclosing class
                /// decides which key a reference means.
                /// </summary>
                public const string ViewAlleKassierer = "view_ControllingModul_AlleKassierer";
            }
        }

        #endregion

        #region Datenaustausch

        public static class Datenaustausch
        {
            /// <summary>
            /// All nine values carry the view_ prefix, although the member names describe creating,
            /// deleting, moving, sorting, uploading and undoing. A check that treated every view_
            /// key as read-only would misjudge them.
            /// </summary>
            public const string CreateFolder = "view_CreateFolder";
            public const string DeleteFolder = "view_DeleteFolder";
            public const string DownloadFolder = "view_DownloadFolder";
            public const string MoveFile = "view_MoveFile";
            public const string DeleteFile = "view_DeleteFile";
            public const string UndoFile = "view_UndoFile";
            public const string SortFile = "view_SortFile";
            public const string UploadFile = "view_UploadFile";
            public const string DownloadFile = "view_DownloadFile";
        }

        #endregion

        #region DLS

        public static class DlsModule
        {
            /// <summary>
            /// Token and TokenWrite share a stem and differ only in prefix, "view_DlsModule" and
            /// "write_DlsModule". KvpsModule, PrintLayoutEditorModule, SeenTarifModule and Tarif
            /// keep the same pattern, so for these the write key is the view key with view_
            /// replaced by write_.
            /// </summary>
            public const string Token = "view_DlsModule";
            public const string TokenWrite = "write_DlsModule";
        }

        #endregion

        #region Dokumenten-Archiv-Explorer

        public static class DokumentenArchivExplorer
        {
            /// <summary>
            /// Every value here starts with "view_DokumentenArchivExplorer". The Druckvorlagen
            /// member shortens its suffix to "Druck" and the Berichte member's becomes
            /// "BerichtVersand", so the suffixes do not follow the member names.
            /// </summary>
            public const string ViewDokumentenArchivExplorer = "view_DokumentenArchivExplorer";
            public const string ViewDokumentenArchivExplorerDruckvorlagen = "view_DokumentenArchivExplorerDruck";
            public const string ViewDokumentenArchivExplorerAbo = "view_DokumentenArchivExplorerAbo";
            public const string ViewDokumentenArchivExplorerEbe = "view_DokumentenArchivExplorerEbe";
            public const string ViewDokumentenArchivExplorerVertriebsAbrechnung = "view_DokumentenArchivExplorerVertriebsAbrechnung";
            public const string ViewDokumentenArchivExplorerEmailVorlagen = "view_DokumentenArchivExplorerEmailVorlagen";
            public const string ViewDokumentenArchivExplorerBerichte = "view_DokumentenArchivExplorerBerichtVersand";
        }

        #endregion

        #region Email-Verteiler

        public static class EmailVerteiler
        {
            /// <summary>
            /// "view_EmailVerteiler" is also the start of
            /// Benutzerverwaltung.SubPermissions.ViewEmailVerteilergruppen,
            /// "view_EmailVerteilergruppen", so only an exact comparison separates the two keys.
            /// </summary>
            public const string ViewEmailVerteiler = "view_EmailVerteiler";
            public const string ViewEmailVorlagen = "view_EmailVorlagen";
        }

        #endregion

        #region Erhebung

        public static class Erhebung
        {
            public const string ViewErhebungDienstplan = "view_ErhebungDienstplan";
            public const string ViewErhebung = "view_Erhebung";

            /// <summary>
            /// The edit rights use a manage_ prefix. EditErhebungDienstplan holds
            /// "manage_ErhebungDienstplan", so the Edit in the member name does not appear in the
            /// value.
            /// </summary>
            public static class ErhebungEdit
            {
                public const string ManageErhebung = "manage_Erhebung";
                public const string EditErhebungDienstplan = "manage_ErhebungDienstplan";
            }
        }

        #endregion

        #region FahrplanModule

        public static class FahrplanModule
        {
            public const string ViewFahrplan = "view_Fahrplan";
            public const string WriteFahrplan = "write_Fahrplan";
        }

        #endregion

        #region Gutschein-Verwaltung

        public static class GutscheinVerwaltungModule
        {
            public const string ViewGutschein = "view_GutscheinVerwaltung";
        }

        #endregion

        #region Kasse

        public static class Kassa
        {
            public const string ViewKassa = "view_Kassa";
        }

        #endregion

        #region KassiererModule

        public static class KassiererModule
        {
            /// <summary>
            /// The module key spells Modul without an e, as ControllingModule does, while the class
            /// is named KassiererModule.
            /// </summary>
            public const string Token = "view_KassiererModul";

            public static class SubPermissions
            {
                public const string ViewAlleKassierer = "view_KassiererModul_AlleKassierer";
            }
        }

        #endregion

        #region KSV-Export

        public static class KsvExportModule
        {
            /// <summary>
            /// KsvExportModule and KvptVerwaltungModule below define only a view Token, with no
            /// TokenWrite partner.
            /// </summary>
            public const string Token = "view_KsvExport";
        }

        #endregion

        #region KvpsModule

        public static class KvpsModule
        {
            public const string Token = "view_KvpsModule";
            public const string TokenWrite = "write_KvpsModule";
        }

        #endregion

        #region KVPT-Verwaltung

        public static class KvptVerwaltungModule
        {
            public const string Token = "view_KvptVerwaltungModule";
        }

        #endregion

        #region Persodru

        public static class PersoDru
        {
            /// <summary>
            /// The member says Settings but the value says "view_PersoDruEinstellungen". Its
            /// sub-permission "view_PersoDruInstanzen" shares only the "view_PersoDru" start.
            /// </summary>
            public const string ViewPersodruSettings = "view_PersoDruEinstellungen";

            public static class SubPermissions
            {
                public const string ViewPersoDruInstanzen = "view_PersoDruInstanzen";
            }
        }

        #endregion

        #region PrintLayoutEditor

        public static class PrintLayoutEditorModule
        {
            public const string Token = "view_PrintLayoutEditor";
            public const string TokenWrite = "write_PrintLayoutEditor";
        }

        #endregion

        #region ProduktVerwaltungModule

        public static class ProduktVerwaltungModule
        {
            public const string ViewProduktVerwaltung = "view_ProduktVerwaltung";
        }

        #endregion

        #region SeenTarifModule

        public static class SeenTarifModule
        {
            public const string Token = "view_SeenTarifModul";
            public const string TokenWrite = "write_SeenTarifModul";
        }

        #endregion

        #region Stammdaten

        /// <summary>
        /// Each nested class here pairs with a view_ member of the same stem, e.g.
        /// ViewBuchungsEngine and BuchungsEngine. The nested values, such as "view_SachKonto", are
        /// short and unqualified and do not contain the parent value.
        /// </summary>
        public static class Stammdaten
        {
            public const string ViewStammdaten = "view_Stammdaten";
            public const string WriteStammdaten = "write_Stammdaten";
            public const string ViewAllgemeineKonfiguration = "view_AllgemeineKonfiguration";
            public const string ViewVertriebsSystem = "view_VertriebsSystem";
            public const string ViewEbe = "view_Ebe";
            public const string ViewTaetigkeitenBericht = "view_TaetigkeitenBericht";
            public const string ViewAboOnline = "view_AboOnline";
            public const string ViewSchule = "view_Schule";
            public const string ViewBuchungsEngine = "view_BuchungsEngine";
            public const string ViewSystem = "view_System";

            public static class AboOnline
            {
                public const string ViewInhalte = "view_Inhalte";
                public const string ViewLinks = "view_Links";
                public const string ViewAboProdukte = "view_AboProdukte";
                /// <summary>
                /// Unlike its siblings, this value repeats the group name as
                /// "view_AboOnlineEinstellungen", while ViewInhalte and ViewLinks hold the
                /// unqualified "view_Inhalte" and "view_Links".
                /// </summary>
                public const string ViewEinstellungen = "view_AboOnlineEinstellungen";
            }

            public static class AllgemeineKonfiguration
            {
                public const string ViewBuchungsKreis = "view_BuchungsKreis";
                public const string ViewDruckUndMailVorlagen = "view_DruckUndMailVorlagen";
                /// <summary>
                /// This value writes "und" in lower case, "view_DruckundMailVorlagenTextbaustein",
                /// while ViewDruckUndMailVorlagen just above holds "view_DruckUndMailVorlagen", so
                /// the two differ by more than the suffix.
                /// </summary>
                public const string ViewDruckUndMailVorlagenTextbaustein = "view_DruckundMailVorlagenTextbaustein";
                public const string ViewIdGenerator = "view_IdGenerator";
                public const string ViewKassaStammdaten = "view_KassaStammdaten";
                public const string ViewKassenGeraet = "view_KassenGeraet";
                public const string ViewKassenKreis = "view_KassenKreis";
                public const string ViewKassenSicherungsVerordnung = "view_KassenSicherungsVerordnung";
                public const string ViewLand = "view_Land";
                public const string ViewMassenLaufArten = "view_MassenLaufArten";
                public const string ViewVerkehrsUnternehmen = "view_VerkehrsUnternehmen";
                public const string ViewWaehrung = "view_Waehrung";
                public const string ViewDateiUploadZugaenge = "view_DateiUploadZugaenge";
                public const string ViewSAM = "view_SAM";
            }

            public static class BuchungsEngine
            {
                public const string ViewBuchungsSchema = "view_BuchungsSchema";
                public const string ViewBuchungsText = "view_BuchungsText";
                /// <summary>
                /// A key test on the "view_Controlling" prefix also covers ControllingModule.Token,
                /// "view_ControllingModul", and its sub-permission, so prefix matching on this
                /// value reaches three keys.
                /// </summary>
                public const string ViewControlling = "view_Controlling";
                public const string ViewKontierungsLogik = "view_KontierungsLogik";
                public const string ViewKontierungsSymbol = "view_KontierungsSymbol";
                public const string ViewSachKonto = "view_SachKonto";
                public const string ViewSepaBankFeiertag = "view_SepaBankFeiertag";
                public const string ViewVorgang = "view_Vorgang";
                public const string ViewZahlWegUmbuchung = "view_ZahlWegUmbuchung";
                public const string ViewGeschaeftsjahr = "view_Geschaeftsjahr";
                public const string ViewBuchungsPeriode = "view_BuchungsPeriode";
            }

            public static class Ebe
            {
                public const string ViewAbschlussGrund = "view_AbschlussGrund";
                public const string ViewAusweisArt = "view_AusweisArt";
                public const string ViewBeanstandungsGrund = "view_BeanstandungsGrund";
                public const string ViewBefoerdertePerson = "view_BefoerdertePerson";
                public const string ViewErlassGrund = "view_ErlassGrund";
                public const string ViewFahrAusweisEinzugArt = "view_FahrAusweisEinzugArt";
                public const string ViewFahrAusweisProduktTyp = "view_FahrAusweisProduktTyp";
                public const string ViewFahrGastBegruendung = "view_FahrGastBegruendung";
                public const string ViewFahrGastPosition = "view_FahrGastPosition";
                public const string ViewFahrGastVerhalten = "view_FahrGastVerhalten";
                public const string ViewGericht = "view_Gericht";
                public const string ViewHaarFarbe = "view_HaarFarbe";
                public const string ViewStrafAntragsArt = "view_StrafAntragsArt";
                public const string ViewZahlungsKartenArt = "view_ZahlungsKartenArt";
            }

            public static class Schule
            {
                public const string ViewSchulKategorie = "view_SchulKategorie";
                public const string ViewSchulMonatsKalender = "view_SchulMonatsKalender";
                public const string ViewSchulMonatsKalenderEintrag = "view_SchulMonatsKalenderEintrag";
            }

            /// <summary>
            /// Inside Stammdaten and the classes nested in it, the simple name System binds to this
            /// class before the System namespace. A reference such as System.String written there
            /// fails to resolve and needs global::System instead.
            /// </summary>
            public static class System
            {
                public const string ViewMtExport = "view_MtExport";
            }

            public static class TaetigkeitenBericht
            {
                public const string ViewBekleidung = "view_Bekleidung";
                public const string ViewKontrollArt = "view_KontrollArt";
                public const string ViewUnterbrechungsGrund = "view_UnterbrechungsGrund";
            }

            /// <summary>
            /// This class shares its simple name with the top-level
            /// BerechtigungTokens.VertriebsSystem; within Stammdaten, VertriebsSystem means this
            /// one, and the other must be qualified. Its module key is
            /// Stammdaten.ViewVertriebsSystem, "view_VertriebsSystem", not the top-level
            /// "core_Vertriebssystem".
            /// </summary>
            public static class VertriebsSystem
            {
                public const string ViewAnrede = "view_Anrede";
                public const string ViewAnschriftArt = "view_AnschriftArt";
                public const string ViewBankenVerzeichnis = "view_BankenVerzeichnis";
                public const string ViewBonitaetAnfrage = "view_BonitaetAnfrage";
                /// <summary>
                /// The value capitalises the G, "view_FreiGabeSystemNachweisArt", while the next
                /// member's value keeps "Freigabe".
                /// </summary>
                public const string ViewFreigabeSystemNachweisArt = "view_FreiGabeSystemNachweisArt";
                public const string ViewFreigabeSystemVerfahren = "view_FreigabeSystemVerfahren";
                public const string ViewInventarTyp = "view_InventarTyp";
                public const string ViewKontoVerbindungSperrgrund = "view_KontoVerbindungSperrgrund";
                public const string ViewKundenArt = "view_KundenArt";
                public const string ViewKundenBereich = "view_KundenBereich";
                public const string ViewKundenErfassungsGrund = "view_KundenErfassungsGrund";
                public const string ViewKundenSperrGrund = "view_KundenSperrGrund";
                public const string ViewKuendigungsGrund = "view_KuendigungsGrund";
                public const string ViewMahnVerfahren = "view_MahnVerfahren";
                public const string ViewProduktErsatzGrund = "view_ProduktErsatzGrund";
                public const string ViewReferenzNummerArt = "view_ReferenzNummerArt";
                public const string ViewRueckLastschriftCode = "view_RueckLastschriftCode";
                public const string ViewSepaVerwendungsZweck = "view_SepaVerwendungsZweck";
                public const string ViewTitel = "view_Titel";
                public const string ViewUnicodeZeichenKonverter = "view_UnicodeZeichenKonverter";
                public const string ViewVertragsArt = "view_VertragsArt";
                public const string ViewVertragsArtGruppe = "view_VertragsArtGruppe";
                public const string ViewVertragsSperrGrund = "view_VertragsSperrGrund";
                public const string ViewVertreterRolle = "view_VertreterRolle";
                public const string ViewWiederVorlage = "view_WiederVorlage";
                public const string ViewZahlungsAbstand = "view_ZahlungsAbstand";
                public const string ViewZahlungsAnteil = "view_ZahlungsAnteil";
                public const string ViewZahlungsBedingung = "view_ZahlungsBedingung";
                public const string ViewZahlWeg = "view_ZahlWeg";
                public const string ViewZahlungsDienstleister = "view_ZahlungsDienstleister";
            }
        }

        #endregion

        #region Tarif

        public static class Tarif
        {
            public const string Token = "view_TarifModul";
            public const string TokenWrite = "write_TarifModul";

            public static class SubPermissions
            {
                public const string ViewProduktTypen = "view_ProduktTypen";
                public const string ViewProduktGruppen = "view_ProduktGruppen";
                public const string ViewProduktArten = "view_ProduktArten";
                public const string ViewProdukte = "view_Produkte";
                public const string ViewRabattgruppen = "view_Rabattgruppen";
                public const string ViewRabattStufen = "view_RabattStufen";
                public const string ViewGebiete = "view_Gebiete";
                public const string ViewZonen = "view_Zonen";
                public const string ViewStationen = "view_Stationen";
                public const string ViewVerkehrsMittel = "view_VerkehrsMittel";
                public const string ViewTagesArten = "view_TagesArten";
                /// <summary>
                /// ViewLinienVariationen holds "view_LinienVarianten"; any match uses that value,
                /// not the member name.
                /// </summary>
                public const string ViewLinienVariationen = "view_LinienVarianten";
                public const string ViewLinien = "view_Linien";
                public const string ViewTarifWechsel = "view_Tarifwechsel";
                public const string ViewRelationen = "view_Relationen";
                /// <summary>
                /// The only member in this SubPermissions class with no prefix and no underscore,
                /// written in lower camel case as "createMobileTarifDatabase".
                /// </summary>
                public const string CreateMobileTarifDatabase = "createMobileTarifDatabase";
            }
        }

        #endregion

        #region VertriebsSystem

        public static class VertriebsSystem
        {
            /// <summary>
            /// Several keys in this area carry Vts after the prefix, e.g.
            /// "view_VtsPrivateWiedervorlagen", while the Abo and Ebe module keys below,
            /// "view_AboModule" and "view_EbeModule", do not.
            /// </summary>
            public const string ViewPrivateWiedervorlagen = "view_VtsPrivateWiedervorlagen";
            public const string ViewGeloeschteWiedervorlagen = "view_VtsGeloeschteWiedervorlagen";
            public const string ViewKundenDatenMaskieren = "view_VtsKundenDatenMaskieren";
            /// <summary>
            /// The core_ prefix appears only on these two values. ViewVertriebsSystemAllgemein is
            /// "core_Vertriebssystem", with a lowercase s, and not a view_ key.
            /// </summary>
            public const string ViewVertriebsSystemAllgemein = "core_Vertriebssystem";
            public const string FilterAdministrieren = "core_FilterAdministrieren";
            /// <summary>
            /// GlobaleFilterVerwalten holds "write_GlobaleFilterErstellen", so the verb in the
            /// value differs from the one in the member name.
            /// </summary>
            public const string GlobaleFilterVerwalten = "write_GlobaleFilterErstellen";
            public const string GlobaleFilterAlsStandardSetzen = "write_GlobaleFilterAlsStandardSetzen";
            public const string InAktiveFilterEinsehen = "view_InAktiveFilterEinsehen";
            public const string FilterAktivierenDeaktivieren = "write_FilterAktivierenDeaktivieren";

            public static class AboRegiezentrum
            {
                public const string ViewAboModule = "view_AboModule";
                public const string WriteAboModule = "write_AboModule";
                /// <summary>
                /// The value says inaktive while the member name says Aktive, so any check against
                /// this constant sees the text "view_inaktive_ABO". EbeRegiezentrum.AktiveEbeFilter
                /// and KundenRegiezentrum.AktiveKundenFilter follow the same pattern, ending in
                /// "_EBE" and "_Kunden".
                /// </summary>
                public const string AktiveAboFilter = "view_inaktive_ABO";
                public const string OverrideErsatzkartenVorlage = "override_ErsatzkartenVorlage";
                /// <summary>
                /// This value has underscores inside its stem,
                /// "write_Abo_ProduktTausch_Vergangenheit", so splitting at every underscore yields
                /// four parts rather than a prefix and a name.
                /// </summary>
                public const string ProduktTauschVergangenheit = "write_Abo_ProduktTausch_Vergangenheit";
            }

            public static class EbeRegiezentrum
            {
                public const string ViewEbeModule = "view_EbeModule";
                public const string WriteEbeModule = "write_EbeModule";
                public const string AktiveEbeFilter = "view_inaktive_EBE";
            }

            public static class Kasse
            {
                public const string ViewKasse = "view_VtsKasse";
            }

            public static class KundenRegiezentrum
            {
                public const string ViewVtsKundenModule = "view_VtsKundenModule";
                public const string WriteVtsKundenModule = "write_VtsKundenModule";
                /// <summary>
                /// "write_KundensperreAufheben" has no Vts, unlike its module siblings
                /// "view_VtsKundenModule" and "write_VtsKundenModule".
                /// </summary>
                public const string WriteKundensperreAufheben = "write_KundensperreAufheben";
                public const string AktiveKundenFilter = "view_inaktive_Kunden";
            }

            public static class VertriebsstellenRegiezentrum
            {
                public const string ViewVtsVertriebsstellenModule = "view_VtsVertriebsstellenModule";
                public const string WriteVtsVertriebsstellenModule = "write_VtsVertriebsstellenModule";
            }

            public static class WebKundeBenutzerVerwaltung
            {
                /// <summary>
                /// The value capitalises the W in "VerWaltung", so it differs from
                /// Benutzerverwaltung.ViewWebBenutzerverwaltung in both stem and case.
                /// </summary>
                public const string ViewWebKundeBenutzerVerwaltung = "view_WebKundeBenutzerVerWaltung";
            }
        }

        #endregion

        #region Vkp

        public static class Vkp
        {
            /// <summary>
            /// The only view key without an underscore, "viewVkp", so a test for the "view_" prefix
            /// does not match it.
            /// </summary>
            public const string ViewVerkehrskontrollplatz = "viewVkp";
        }

        #endregion

        #region Telvilia

        /// <summary>
        /// Every value here starts with "view_Telvilia", and several are prefixes of others.
        /// "view_TelviliaBenutzer" begins "view_TelviliaBenutzerMandant", and
        /// "view_TelviliaMobileTerminals" begins "view_TelviliaMobileTerminalsStatus", so only a
        /// full comparison tells these pairs apart.
        /// </summary>
        public static class Telvilia
        {
            public const string ViewTelviliaBenutzer = "view_TelviliaBenutzer";
            public const string ViewTelviliaBenutzerMandant = "view_TelviliaBenutzerMandant";
            public const string ViewTelviliaDienstplan = "view_TelviliaDienstplan";
            public const string ViewTelviliaDienstplanMandant = "view_TelviliaDienstplanMandant";
            public const string ViewTelviliaErhebung = "view_TelviliaErhebung";
            public const string ViewTelviliaErhebungExporte = "view_TelviliaErhebungExporte";
            public const string ViewTelviliaExportDownload = "view_TelviliaExportDownload";
            public const string ViewTelviliaFavoritenliste = "view_TelviliaFavoritenliste";
            public const string ViewTelviliaMandanten = "view_TelviliaMandanten";
            public const string ViewTelviliaMobileTerminals = "view_TelviliaMobileTerminals";
            public const string ViewTelviliaMobileTerminalsStatus = "view_TelviliaMobileTerminalsStatus";
            public const string ViewTelviliaStammdaten = "view_TelviliaStammdaten";
            public const string ViewTelviliaVerbundtarife = "view_TelviliaVerbundtarife";
            public const string ViewTelviliaSonstigeListe = "view_TelviliaSonstigeListe";
        }

        #endregion

        #region TelviliaEH

        /// <summary>
        /// TelviliaEH uses a different scheme from the rest of the class: a stem, then an
        /// underscore, then an action, as in "tarife_create" or "hgs_access", with no view_ or
        /// write_ prefix.
        /// </summary>
        public static class TelviliaEH
        {
            public const string HintergrundSystemZugriff = "hgs_access";

            public const string HintergrundSystemMtProtokollZugriff = "hgsmtprotokoll_access";

            public const string ErhebungAdminPasswordReset = "erhebungadmin_passwordreset";

            public const string TarifeCreate = "tarife_create";

            public const string TarifeDelete = "tarife_delete";

            public const string TarifeEdit = "tarife_edit";

            public const string TarifeImport = "tarife_import";

            public static class BenutzerMandantModule
            {
                public const string FavoritenEdit = "favoriten_edit";
            }

            public static class BenutzerModule
            {
                /// <summary>
                /// The Erheber values start with a capital E, as in "Erheber_create", while the
                /// erhebungadmin, erhebunglesend and telvilia values below are fully lowercase; the
                /// exact casing is part of each key.
                /// </summary>
                public const string ErheberCreate = "Erheber_create";

                public const string ErheberDelete = "Erheber_delete";

                public const string ErheberEdit = "Erheber_edit";

                public const string ErheberPasswordReset = "Erheber_passwordreset";

                public const string ErheberEditStatus = "Erheber_editstatus";

                public const string ErhebungAdminCreate = "erhebungadmin_create";

                public const string ErhebungAdminDelete = "erhebungadmin_delete";

                public const string ErhebungAdminEdit = "erhebungadmin_edit";

                public const string ErhebungLesendCreate = "erhebunglesend_create";

                public const string ErhebungLesendDelete = "erhebunglesend_delete";

                public const string ErhebungLesendEdit = "erhebunglesend_edit";

                public const string ErhebungLesendPasswordReset = "erhebunglesend_passwordreset";

                public const string TelviliaCreate = "telvilia_create";

                public const string TelviliaDelete = "telvilia_delete";

                public const string TelviliaEdit = "telvilia_edit";

                public const string TelviliaPasswordReset = "telvilia_passwordreset";

                /// <summary>
                /// The constants are named TelviliaAdmin and TelviliaDienstplan, but their values
                /// use the "telvilia" stem. Stored grants use the "telvilia" text.
                /// </summary>
                public const string TelviliaAdminCreate = "vrradmin_create";

                /// <summary>
                /// As written, these values and the four Dienstplan values below begin with
                /// "vrradmin_" and "vrrdienstplan_"; none of the eight contains the text telvilia.
                /// </summary>
                public const string TelviliaAdminDelete = "vrradmin_delete";

                public const string TelviliaAdminEdit = "vrradmin_edit";

                public const string TelviliaAdminPasswordReset = "vrradmin_passwordreset";

                public const string TelviliaDienstplanCreate = "vrrdienstplan_create";

                public const string TelviliaDienstplanDelete = "vrrdienstplan_delete";

                public const string TelviliaDienstplanEdit = "vrrdienstplan_edit";

                public const string TelviliaDienstplanPasswordReset = "vrrdienstplan_passwordreset";
            }

            public static class DienstplanModule
            {
                /// <summary>
                /// The action comes last here, as in "dienstplan_view", the reverse of the view_
                /// prefix used in other classes, so a view_ test misses it. ErhebungsDatensatz.View
                /// below, "erhebungsdatensatz_view", has the same shape.
                /// </summary>
                public const string Import = "dienstplan_import";

                public const string View = "dienstplan_view";
            }

            public static class ErhebungsDatensatz
            {
                public const string MarkDeleted = "erhebungsdatensatz_markdeleted";

                public const string View = "erhebungsdatensatz_view";
            }

            public static class MandantenModule
            {
                public const string MandantenCreate = "mandanten_create";

                public const string MandantenDelete = "mandanten_delete";

                public const string MandantenEdit = "mandanten_edit";
            }
        }

        #endregion

        #region WebStammdatenModule

        public static class WebStammdaten
        {
            public const string ViewWebStammdaten = "view_WebStammdaten";

            /// <summary>
            /// The edit right uses manage_, "manage_WebStammdaten", as Erhebung.ErhebungEdit does,
            /// rather than a write_ key.
            /// </summary>
            public static class WebStammdatenEdit
            {
                public const string ManageWebStammdaten = "manage_WebStammdaten";
            }
        }

        #endregion

        #region Wiedervorlagen

        public static class Wiedervorlagen
        {
            public const string ViewWiedervorlagen = "view_Wiedervorlagen";

            public static class SubPermissions
            {
                /// <summary>
                /// These values are fully lowercase, "show_uebersicht" and
                /// "write_neuewiedervorlage", and show_ appears nowhere else in BerechtigungTokens.
                /// </summary>
                public const string ShowUebersicht = "show_uebersicht";
                public const string WriteNeueWiedervorlage = "write_neuewiedervorlage";
            }
        }

        #endregion

        #region Zahlung

        public static class Zahlung
        {
            public const string ViewZahlung = "view_Zahlung";

            public static class SubPermissions
            {
                /// <summary>
                /// Case inside these write_ values is uneven: "write_sepagutschrift" and
                /// "write_zahlungsprovider" are lowercase, while "write_sepaImport" has a capital
                /// I.
                /// </summary>
                public const string WriteSepaGutschrift = "write_sepagutschrift";
                public const string WriteSepaImport = "write_sepaImport";
                public const string WriteZahlungsProvider = "write_zahlungsprovider";
            }
        }

        #endregion

        #region Zugriffsprotokoll

        public static class Zugriffsprotokoll
        {
            public const string ViewZugriffsprotokoll = "view_Zugriffsprotokoll";
            /// <summary>
            /// The view_ and export_ keys here share the stem Zugriffsprotokoll, so the export key
            /// is the view key with its prefix swapped.
            /// </summary>
            public const string ExportZugriffsprotokoll = "export_Zugriffsprotokoll";
        }

        #endregion
        #endregion
    }
}
