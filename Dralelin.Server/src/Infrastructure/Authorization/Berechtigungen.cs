/*
 * Holds every access right the server knows as static data. The outer class and each nested module
 * class own one Mapping dictionary from a right key to a Berechtigung, and GetAllMappings copies
 * all of them into one fresh lookup. Each Berechtigung names its parent only by key, so parent
 * links cross class boundaries freely and resolve only once the merged lookup exists. A class's
 * static initializer fills its dictionary the first time that class is touched. GetAllMappings
 * touches every group, so a failing initializer in any group makes the whole merge throw.
 */
using System.Collections.Generic;
using Briraria.Collections;
// ReSharper disable UnusedMember.Global

namespace Dralelin.Infrastructure.Authorization;

/// <summary>
/// Static catalogue of access rights. Each group's Mapping maps a key to a Berechtigung built from
/// a display name, a description and the key of its parent right. The parent is stored only as a
/// key string, so it may be declared later in the same initializer or in a different group. The
/// hierarchy therefore resolves only against the lookup that GetAllMappings builds. Every parent
/// chain in this file ends at a right made with CreateBasisBerechtigung: ADMIN, is_Dralelin, is_MT,
/// is_WebKunde or is_Kassa in Allgemein, or is_App in ElraDex.MobileApp. Display names repeat
/// across entries ("Rückführung", "Pakete Erstellen", "Kassa", "Produkte", "Controlling", "Geräte
/// Einstellungen"), so only the key identifies a right.
/// </summary>
public static class Berechtigungen
{
    /// <summary>
    /// Merges every group into one lookup keyed by right key. A fresh Dictionary is built on each
    /// call, so a caller can add or remove keys in the result without touching the static group
    /// dictionaries. The group fields are readonly, but the dictionaries behind them are mutable. A
    /// change made to one of them shows up in the next call's result. A group missing from this
    /// list never appears in the result, and its keys cannot serve as parents. For example, without
    /// DralelinWeb the Erhebung and Telvilia entries lose their parent. Without Bericht the ElraDex
    /// report rights lose theirs. Without ElraDex.MobileApp, authenticateMt loses is_App.
    /// </summary>
    public static IDictionary<string, Berechtigung> GetAllMappings()
    {
        // No comparer is passed, so keys compare with default string equality, which is ordinal
        // and case-sensitive. A lookup for "view_mtsettings" or "VIEW_MTSETTINGS" finds nothing,
        // and only "view_MTSettings" matches. This is why the casing notes on the groups below
        // matter. No capacity is given either, so the dictionary grows while groups are copied in,
        // and every call copies every entry again.
        var result = new Dictionary<string, Berechtigung>();

        // The outer Mapping holds view_DralelinImporter, the parent of every Datenaustausch entry.
        // The order of these calls matters only if one key occurs in two groups. The outcome then
        // depends on how AddRange handles a key that is already present.
        result.AddRange(Mapping);
        // Brings in the seven Allgemein rights, five of which are chain ends: ADMIN, is_Dralelin,
        // is_MT, is_WebKunde and is_Kassa. The fully qualified name refers to the same nested
        // Allgemein class declared further down. Without this call almost every chain in the
        // result would break at a missing key. Only the MobileApp subtree and authenticateMt,
        // which end at is_App, would still resolve completely.
        result.AddRange(Dralelin.Infrastructure.Authorization.Berechtigungen.Allgemein.Mapping);
        // Adds the ten device overview rights. The only parent this group takes from outside is
        // is_Dralelin, named by view_DralelinMonitor itself. The other nine name parents inside
        // the group, so the whole group stays consistent as long as its root key stays.
        result.AddRange(DralelinMonitor.Mapping);
        // Adds the three protocol rights. Each names is_Dralelin directly and none names another
        // right of its group, so any one of them can be removed without breaking a chain.
        result.AddRange(DralelinProtokoll.Mapping);
        // Adds the ten web rights. This is the only group that places entries under is_WebKunde:
        // three directly and view_UntergeordneteKundenDetails one level lower. The other six
        // resolve into the is_Dralelin branch.
        result.AddRange(DralelinWeb.Mapping);
        // Adds two keys. write_AufgabenPlaner resolves in two steps: write_AufgabenPlaner, then
        // view_AufgabenPlaner, then is_Dralelin.
        result.AddRange(AufgabenPlaner.Mapping);
        // Adds thirteen user administration rights: view_AccessControl, six view rights under it,
        // write_Benutzerverwaltung, four write rights under that, and the separate
        // view_WebBenutzerverwaltung. Only view_AccessControl and view_WebBenutzerverwaltung reach
        // outside the group, both to is_Dralelin.
        result.AddRange(BenutzerVerwaltung.Mapping);
        // Adds seven report rights: view_Bericht and six leaves directly beneath it. Only
        // view_Bericht names a parent outside the group, is_Dralelin.
        result.AddRange(Bericht.Mapping);
        // Adds one key. This group is one of nine in the merge that contribute a single entry
        // each.
        result.AddRange(Chat.Mapping);
        // Adds two keys. view_ControllingModul displays as "Controlling", the same text as
        // Stammdaten's view_Controlling, but the two are unrelated keys in different trees.
        result.AddRange(ControllingModule.Mapping);
        // Adds two keys. write_DlsModule's chain runs write_DlsModule, then view_DlsModule, then
        // is_Dralelin.
        result.AddRange(DlsModule.Mapping);
        // Adds seven archive rights: the explorer root under is_Dralelin and six document-type
        // rights one level below it. No other group names any of them as parent.
        result.AddRange(DokumentenArchivExplorer.Mapping);
        // Adds four survey rights. None of them names is_Dralelin directly: every chain here
        // passes through the DralelinWeb key.
        result.AddRange(Erhebung.Mapping);
        // Adds two keys. write_Fahrplan resolves through view_Fahrplan to is_Dralelin.
        result.AddRange(FahrplanModule.Mapping);
        // Adds two keys. The chain is write_Finanzwesen, then view_Finanzwesen, then is_Dralelin.
        result.AddRange(FinanzWesen.Mapping);
        // Adds one key directly under is_Dralelin.
        result.AddRange(GutscheinVerwaltungModule.Mapping);
        // Adds view_Kassa. Its chain ends after a single step at is_Kassa and never passes through
        // is_Dralelin.
        result.AddRange(Kassa.Mapping);
        // Adds two keys. view_KassiererModul_AlleKassierer resolves through view_KassiererModul to
        // is_Dralelin.
        result.AddRange(KassiererModule.Mapping);
        // Adds one key directly under is_Dralelin.
        result.AddRange(KsvExportModule.Mapping);
        // Adds two keys. write_KvpsModule resolves through view_KvpsModule to is_Dralelin.
        result.AddRange(KvpsModule.Mapping);
        // Adds one key directly under is_Dralelin.
        result.AddRange(KvptVerwaltungModule.Mapping);
        // Adds two keys. write_Materialverwaltung resolves through view_Materialverwaltung to
        // is_Dralelin.
        result.AddRange(MaterialVerwaltung.Mapping);
        // Adds use_mobilitySdk. It is one of three use_ keys in this file, with use_samServer and
        // use_tes, and all three are direct children of is_Dralelin.
        result.AddRange(MobilitySDK.Mapping);
        // Adds twelve terminal rights. Four name is_MT directly, and mt_Verkauf reaches is_MT
        // through mt_Login. The remaining seven sit directly under is_Dralelin.
        result.AddRange(Mt.Mapping);
        // Adds two keys. No other group names either of them as a parent.
        result.AddRange(PersoDru.Mapping);
        // Adds two keys. write_PrintLayoutEditor resolves through view_PrintLayoutEditor to
        // is_Dralelin.
        result.AddRange(PrintLayoutEditorModule.Mapping);
        // Adds one key directly under is_Dralelin.
        result.AddRange(ProduktVerwaltungModule.Mapping);
        // Adds three keys. No other group names any of them as parent, so the group can change
        // without touching chains elsewhere.
        result.AddRange(Remos.Mapping);
        // Adds one key directly under is_Dralelin.
        result.AddRange(SamServer.Mapping);
        // Adds two keys. write_SeenTarifModul resolves through view_SeenTarifModul to is_Dralelin
        // and never through Tarif's view_TarifModul.
        result.AddRange(SeenTarifModule.Mapping);
        // Adds eighty-nine keys, by far the most of any group. Every one except
        // view_StammdatenSortierung reaches is_Dralelin through view_Stammdaten, so that single
        // key carries eighty-seven descendants. Renaming it would cut all of them off in the
        // result.
        result.AddRange(Stammdaten.Mapping);
        // Adds eighteen tariff and line rights. The seventeen besides view_TarifModul are all its
        // direct children, so no chain here is longer than view_X, then view_TarifModul, then
        // is_Dralelin.
        result.AddRange(Tarif.Mapping);
        // Adds twenty-four sales system rights. The only outside parent is is_Dralelin, which
        // seven keys name directly: core_Vertriebssystem, the four module view rights,
        // view_WebKundeBenutzerVerWaltung and view_VtsKasse.
        result.AddRange(VertriebsSystem.Mapping);
        // Adds the last group declared in the file. Its three keys reach is_Dralelin within two
        // steps.
        result.AddRange(Zahlung.Mapping);
        // Adds two keys. No entry in this file names either of them as parent.
        result.AddRange(Elvinex.Mapping);
        // Adds fourteen view rights. Each is one step below DralelinWeb and therefore two steps
        // below is_Dralelin.
        result.AddRange(Telvilia.Mapping);
        // Adds thirty-nine keys, all exactly one step below is_Dralelin. This makes the group wide
        // but flat: it is the third largest group after Stammdaten and ElraDex.
        result.AddRange(TelviliaEH.Mapping);
        // Adds three keys. This tree is separate from the Wiedervorlage rights in VertriebsSystem
        // and Stammdaten, and no parent link connects them.
        result.AddRange(Wiedervorlagen.Mapping);
        // Adds the fifty-three entries of the outer ElraDex dictionary only. Their chains leave it
        // through three keys: is_App, is_Dralelin and view_Bericht.
        result.AddRange(ElraDex.Mapping);
        // MobileApp is a separate field on a class nested inside ElraDex. Merging
        // ElraDex.Mapping on the line above does not bring its entries in, so it needs its own
        // call. This call is also what makes is_App available as the parent of ElraDex's
        // authenticateMt.
        result.AddRange(ElraDex.MobileApp.Mapping);
        // Adds two keys. Neither is named as a parent by any other group.
        result.AddRange(Zugriffsprotokoll.Mapping);
        // Adds the nine file and folder rights. Each chain is three keys long, for example
        // view_UploadFile, then view_DralelinImporter, then is_Dralelin, and it crosses two other
        // dictionaries on the way.
        result.AddRange(Datenaustausch.Mapping);
        // Adds the last group in the merge. Its one key sits directly under is_Dralelin.
        result.AddRange(Schichtverwaltung.Mapping);

        // The return type is IDictionary, but the object is the Dictionary built above. Casting it
        // back yields that same mutable instance, because no read-only wrapper is applied.
        return result;
    }

    /// <summary>
    /// Rights with no group of their own. All sit directly under is_Dralelin. Every collection
    /// initializer in this file calls Dictionary.Add for each pair. A key repeated inside one
    /// initializer throws ArgumentException while the type is initialised, and that surfaces as
    /// TypeInitializationException on the first access to the class. The same holds for each nested
    /// group.
    /// </summary>
    public static readonly Dictionary<string, Berechtigung> Mapping = new()
    {
        { "auth_WebserviceSignierung", new Berechtigung("Webservice Signierung", "Erlaubt es dem Benutzer von der konfigurierten IP-Adresse auf den Dralelin Webservice Personalisierung u. Signierung zuzugreifen.", "is_Dralelin") },
        { "view_AppVerwaltung", new Berechtigung("App Verwaltung", "Erlaubt die Verwaltung der Apps die das System zulässt", "is_Dralelin") },
        { "view_DralelinImporter", new Berechtigung("Manueller Datenaustausch", "Erlaubt den Zugriff auf den Dralelin-Importer", "is_Dralelin") },
        { "view_DralelinSettings", new Berechtigung("Dralelin Server Einstellungen", "Erlaubt die Anzeige der Dralelin Einstellungen", "is_Dralelin") },
        { "view_DokumentenVerwaltung", new Berechtigung("Dokumentenverwaltung", "Erlaubt die Anzeige der Dokumentenverwaltung.", "is_Dralelin") },
        { "view_Fahrplanauskunft", new Berechtigung("Fahrplanauskunft", "Erlaubt die Anzeige der Fahrplanauskunft", "is_Dralelin") },
        { "view_FapVerwaltung", new Berechtigung("Fap Verwaltung", "Erlaubt die Anzeige der Fap Verwaltung", "is_Dralelin") },
        { "view_Formulare", new Berechtigung("Formulare", "Erlaubt die Anzeige der Formulare.", "is_Dralelin") },
        { "view_Gdpdu", new Berechtigung("GDPdU", "Erlaubt die Anzeige des GDPdU Moduls.", "is_Dralelin") },
        { "view_IonProtokoll", new Berechtigung("ION-Protokoll", "Erlaubt die Anzeige des ION-Protokolls.", "is_Dralelin") },
        { "view_KaAnwendungsfaelle", new Berechtigung("KA-Anwendungsfälle", "Erlaubt die Verwendung der KA-Anwendungsfälle.", "is_Dralelin") },
        { "view_KassiererKonto", new Berechtigung("Kassierer Konto", "Erlaubt die den Zugriff auf das Kassierer Konto", "is_Dralelin") },
        { "view_MahnwesenModule", new Berechtigung("Mahnwesen", "Erlaubt den Zugriff auf das Mahnwesen.", "is_Dralelin") },
        { "view_Massenlauf", new Berechtigung("Massenlauf", "Erlaubt die Anzeige der Massenläufe", "is_Dralelin") },
        { "view_NachrichtenModule", new Berechtigung("Nachrichten", "Erlaubt die Anzeige der Nachrichten", "is_Dralelin") },
        { "view_OfflineDatenentsorgung", new Berechtigung("Offline Datenentsorgung", "Erlaubt die Offline Datenentsorgung von MT-Daten", "is_Dralelin") },
        { "view_ServiceAnfrage", new Berechtigung("Serviceanfrage", "Erlaubt die Anzeige der Serviceanfragen", "is_Dralelin") },
        { "view_Statistik", new Berechtigung("Statistik", "Erlaubt die Anzeige der Statistiken", "is_Dralelin") },
        { "view_StrafantragswesenModule", new Berechtigung("Strafantragswesen", "Erlaubt den Zugriff auf das Strafantragswesen.", "is_Dralelin") },
        { "view_ueberDralelinMonitor", new Berechtigung("Über Dralelin-Client", "Erlaubt die Anzeige des \"Über Dralelin-Client\" Moduls.", "is_Dralelin") },
        { "view_BenutzerEinstellungen", new Berechtigung("Benutzer Einstellungen", "Erlaubt die Anzeige der Benutzer Einstellungen.", "is_Dralelin") },
        { "view_VdvDatenStatus", new Berechtigung("VDV-Datenstatus", "Erlaubt die Anzeige des VDV-Datenstatus.", "is_Dralelin") },
        { "view_VerbundtarifVerwaltung", new Berechtigung("Verbundtarifverwaltung", "Erlaubt die Verwendung des Verbundtarifverwaltung-Moduls.", "is_Dralelin") },
        { "view_VeranstaltungsFahrscheine", new Berechtigung("Veranstaltungs-Fahrscheine", "Erlaubt die Anzeige der Veranstaltungs-Fahrscheine.", "is_Dralelin") },
        { "view_TarifInfotexte", new Berechtigung("Tarif - Infotexte", "Erlaubt die Anzeige der Tarif - Infotexte.", "is_Dralelin") },
        { "view_Vertriebstellenabrechnung", new Berechtigung("Vertriebstellenabrechnung", "Erlaubt die Anzeige der Vertriebstellenabrechnung.", "is_Dralelin") },
    };

    /// <summary>
    /// Device overview rights, nested four levels deep at their longest. bookout_Tifs sits under
    /// view_TifDetails, which sits under view_GeraeteDetails, then view_DralelinMonitor, then
    /// is_Dralelin. The six MT and TIF detail rights all hang from view_GeraeteDetails. view_Logs
    /// hangs directly from view_DralelinMonitor, not from the device details, even though its
    /// description covers the whole system.
    /// </summary>
    public static class DralelinMonitor
    {
        /// <summary>
        /// view_TifDetails is both a child and a parent here. Removing it leaves bookout_Tifs with
        /// a parent key that resolves nowhere, while the other five detail siblings under
        /// view_GeraeteDetails are unaffected.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_DralelinMonitor",
                new Berechtigung("Geräteübersicht", "Erlaubt die Anzeige der Geräteübersicht.", "is_Dralelin")
            },
            {
                "view_GeraeteDetails",
                new Berechtigung("Geräte Details", "Erlaubt die Anzeige der Gerätedetails in der Geräteübersicht.",
                    "view_DralelinMonitor")
            },
            {
                "view_MtWartung",
                new Berechtigung("MT Wartung", "Erlaubt die Einsicht der MT-Wartung.",
                    "view_GeraeteDetails")
            },
            {
                "view_MtInformation",
                new Berechtigung("Geräte Information", "Erlaubt die Einsicht der MT-Informationen.",
                    "view_GeraeteDetails")
            },
            {
                "view_MtEinstellungenGeraet",
                new Berechtigung("Geräte Einstellungen", "Erlaubt die Einsicht der MT-Einstellungen.",
                    "view_GeraeteDetails")
            },
            {
                "view_MtProtokoll",
                new Berechtigung("Geräte Protokoll", "Erlaubt die Einsicht des MT-Protokolls.",
                    "view_GeraeteDetails")
            },
            {
                "view_SecureAccessModule",
                new Berechtigung("Secure Access Module", "Erlaubt die Einsicht der MT-SAM´s.",
                    "view_GeraeteDetails")
            },
            {
                "view_TifDetails",
                new Berechtigung("TIF Details", "Erlaubt die Einsicht der TIF Details.", "view_GeraeteDetails")
            },
            {
                "bookout_Tifs",
                new Berechtigung("TIFs ausbuchen", "Erlaubt das Ausbuchen von TIFs.", "view_TifDetails")
            },
            {
                "view_Logs",
                new Berechtigung("Zugriff auf Logdaten", "Erlaubt Zugriff auf die Logdaten des gesamten Systems (Desktop, Server, Webanwendung, ...)",
                    "view_DralelinMonitor")
            },
        };
    }

    /// <summary>
    /// All three entries sit directly under is_Dralelin. atriumprotokoll_access and export_access are
    /// siblings of view_DralelinProtokoll, not its children. Both of those have empty descriptions.
    /// export_access carries no module name in its key, so any other group using the same key would
    /// collide with it in the merged lookup.
    /// </summary>
    public static class DralelinProtokoll
    {
        /// <summary>
        /// These keys are all lower case and joined with underscores, unlike the view_ keys around
        /// them. Lookups must use them exactly as written here.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_DralelinProtokoll",
                new Berechtigung("Dralelin Protokoll", "Erlaubt die Anzeige des Dralelin Protokolls.", "is_Dralelin")
            },
            {
                "atriumprotokoll_access",
                new Berechtigung("Zugriff Dralelin Protokoll", string.Empty, "is_Dralelin")
            },
            {
                "export_access",
                new Berechtigung("Export Zugriff Dralelin Protokoll", string.Empty, "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// This group spans two roots. The DralelinWeb right and the stammdaten and Abo API rights hang
    /// from is_Dralelin. WebAccount, AboOnline and is_OnlineVerwalter hang from is_WebKunde.
    /// view_UntergeordneteKundenDetails goes one level further, under is_OnlineVerwalter. The
    /// DralelinWeb entry is declared after the two children that name it, which works because parents
    /// are stored as key strings. The key "DralelinWeb" is also the parent of every Erhebung and
    /// Telvilia view right, so renaming it orphans those groups as well. manage_WebStammdaten sits
    /// under view_WebStammdaten, which hangs directly from is_Dralelin rather than from DralelinWeb.
    /// </summary>
    public static class DralelinWeb
    {
        /// <summary>
        /// Two key styles are mixed. WebAccount, AboOnline and DralelinWeb carry no prefix, while
        /// the rest use view_, manage_, access_ or is_. The is_ prefix on is_OnlineVerwalter does
        /// not make it a base right: it uses the ordinary three-argument constructor and names
        /// is_WebKunde as parent. AboOnline here is a different key from Stammdaten's
        /// view_AboOnline.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_WebMandantenverwaltung", new Berechtigung(
                    "Mandantenverwaltung",
                    "Erlaubt das Bearbeiten von Mandanten über Dralelin Web.",
                    "DralelinWeb")
            },
            {
                "view_MtVerwaltung",
                new Berechtigung(
                    "Mt Verwaltung",
                    "Erlaubt die Anzeige der Mobilteilverwaltung.",
                    "DralelinWeb")
            },
            {   "DralelinWeb", 
                new Berechtigung(
                    "Dralelin Web", 
                    "Erlaubt die Verwendung der Dralelin-Website.", 
                    "is_Dralelin")
            },
            {
                "view_WebStammdaten", 
                new Berechtigung(
                    "WebStammdaten", 
                    "Erlaubt die Anzeige der Stammdaten auf der Website.", 
                    "is_Dralelin")
            },
            {
                "manage_WebStammdaten", 
                new Berechtigung(
                    "Stammdaten editieren", 
                    "Erlaubt das Bearbeiten der Stammdaten auf der Website.", 
                    "view_WebStammdaten")
            },
            {
                "access_AboApi", 
                new Berechtigung(
                    "Zugriff Abo API", 
                    "Erlaubt vollständigen Zugriff auf die Abo API.", 
                    "is_Dralelin")
            },
            { "WebAccount", new Berechtigung("Web Account", "Allgemeiner Zugriff auf das Web Login.", "is_WebKunde") },
            { "AboOnline", new Berechtigung("Abo Online Privatbenutzer", "Erlaubt den Zugriff auf die Seiten vom Abo Online für Standardnutzer, d.h nicht-Verwalter.", "is_WebKunde") },
            { "is_OnlineVerwalter", new Berechtigung("Online Verwalter", "Erlaubt die ABO Verwaltung für verknüpfte Kunden und deren untergeordnete Kunden", "is_WebKunde") },
            { "view_UntergeordneteKundenDetails", new Berechtigung("Untergeordnete Kundendetails anzeigen", "Erlaubt die Anzeige von Kundendaten für untergeordnete Verträge.", "is_OnlineVerwalter") },
        };
    }

    /// <summary>
    /// User administration rights, built as a write tree inside a view tree.
    /// write_PasswortZurücksetzen sits under write_Benutzerverwaltung, then view_AccessControl,
    /// then is_Dralelin. The other view rights are siblings under view_AccessControl.
    /// view_WebBenutzerverwaltung stands outside this tree, directly under is_Dralelin.
    /// </summary>
    public static class BenutzerVerwaltung
    {
        /// <summary>
        /// write_PasswortZurücksetzen contains a non-ASCII ü. Dictionary lookup compares strings
        /// code unit by code unit, so a caller that spells the letter as u plus a combining mark,
        /// or as ue, misses this entry.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_AccessControl", 
                new Berechtigung(
                    "Benutzerverwaltung", 
                    "Erlaubt die Anzeige der Benutzerverwaltung.", 
                    "is_Dralelin")
            },
            {
                "write_Benutzerverwaltung", 
                new Berechtigung(
                    "Benutzerverwaltung Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf die Benutzerverwaltung.", 
                    "view_AccessControl")
            },
            {
                "view_Benutzergruppen", 
                new Berechtigung("Benutzergruppen", 
                    "Erlaubt die Anzeige der Benutzergruppen in der Benutzerverwaltung.", 
                    "view_AccessControl")
            },
            {
                "view_Berechtigungen", 
                new Berechtigung("Berechtigungen", 
                    "Erlaubt die Anzeige der Berechtigungen in der Benutzerverwaltung.", 
                    "view_AccessControl")
            },
            {
                "view_Pin", 
                new Berechtigung(
                    "Pin-Verwaltung", 
                    "Erlaubt die Anzweige des Pin-Verwaltungsmodules", 
                    "view_AccessControl")
            },
            {
                "view_Anmeldungen", 
                new Berechtigung(
                    "Anmeldungen", 
                    "Erlaubt die Anzweige des Anmeldungsmodules", 
                    "view_AccessControl")
            },
            {
                "view_Zwangsabmeldung", 
                new Berechtigung(
                    "Zwangsabmeldung", 
                    "Erlaubt die Anzweige der Zwangsabmeldung", 
                    "view_AccessControl")
            },
            {
                "view_EmailVerteilergruppen", 
                new Berechtigung(
                    "Email Verteilergruppen", 
                    "Erlaubt die Einsicht der Email Verteilergruppen.", 
                    "view_AccessControl")
            },
            {
                "write_PasswortZurücksetzen", 
                new Berechtigung("Passwort zurücksetzen Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das Passwort zurücksetzen in der Benutzerverwaltung.", 
                    "write_Benutzerverwaltung")
            },
            {
                "write_NeuenBenutzerAnlegen", 
                new Berechtigung("Neuen Benutzer anlegen Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das \"Neue Benutzer anlegen\" in der Benutzerverwaltung.", 
                    "write_Benutzerverwaltung")
            },
            {
                "write_BenutzergruppenVerwalten", 
                new Berechtigung("Benutzergruppen verwalten Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das Benutzergruppen verwalten in der Benutzerverwaltung.", 
                    "write_Benutzerverwaltung")
            },
            {
                "write_BenutzergruppenBerechtigung", 
                new Berechtigung("Benutzergruppenberechtigung zuweisen Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das \"Benutzergruppenberechtigung zuweisen\" in der Benutzerverwaltung.",
                    "write_Benutzerverwaltung")
            },
            {
                "view_WebBenutzerverwaltung",
                new Berechtigung("Web Benutzerverwaltung",
                    "Erlaubt die Anzeige von Benutzern im Dralelin Web.",
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// view_Bericht has children in two groups. The six here hang from it, and so do the ElraDex
    /// report rights. Renaming or removing it affects both groups.
    /// </summary>
    public static class Bericht
    {
        /// <summary>
        /// Five leaves are named view_Bericht plus the report name. view_BerichteVersand adds an
        /// extra e after Bericht, and an exact lookup must include it.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { "view_Bericht", new Berechtigung("Berichte", "Erlaubt die Anzeige der Berichte", "is_Dralelin") },
            { "view_BerichtFlottenKontoauszug", new Berechtigung("Flotten Kontoauszug", "Erlaubt die Einsicht des Flotten Kontoauszug.", "view_Bericht") },
            { "view_BerichtFlottenKontenSaldenListe", new Berechtigung("Flotten-Konten Salden-Liste", "Erlaubt die Einsicht der Flotten-Konten Salden-Liste.", "view_Bericht") },
            { "view_BerichtTarifliste", new Berechtigung("Tarifliste", "Erlaubt die Einsicht der Tarifliste.", "view_Bericht") },
            { "view_BerichtTransportStatistik", new Berechtigung("Transport Statistik", "Erlaubt die Einsicht der Transport Statistik.", "view_Bericht") },
            { "view_BerichtTagesabrechnung", new Berechtigung("Tagesabrechnung", "Erlaubt die Einsicht der Tagesabrechnungen.", "view_Bericht") },
            { "view_BerichteVersand", new Berechtigung("Berichtversand Konfiguration", "Erlaubt die Einsicht der Berichtversand Konfiguration.", "view_Bericht") },
        };
    }
    /// <summary>
    /// Base rights. The five made with CreateBasisBerechtigung take no parent argument and are
    /// where chains end. is_BackOffice and is_KundenCenter are ordinary rights under is_Dralelin, not
    /// base rights. No entry in this file names ADMIN as its parent. The base right is_App lives in
    /// ElraDex.MobileApp, not here.
    /// </summary>
    public static class Allgemein
    {
        /// <summary>
        /// The five base rights come from CreateBasisBerechtigung, which takes only a name and a
        /// description. The other two use the ordinary constructor with a parent key. is_Dralelin
        /// is the parent named by far the most often in this file. Its key string is repeated
        /// across nearly every group, so renaming it here alone would orphan those entries.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { "ADMIN", Berechtigung.CreateBasisBerechtigung("Administrator", "Erlaubt Vollzugriff auf alle Dralelin Module.") },
            { "is_Dralelin", Berechtigung.CreateBasisBerechtigung("Dralelin", "Basisberechtigung für den Dralelin-Client.") },
            { "is_BackOffice", new Berechtigung("Back-Office", "Sagt aus, dass der Benutzer mit dieser Berechtigung im Back-Office arbeitet.", "is_Dralelin") },
            { "is_KundenCenter", new Berechtigung("Kunden-Center", "Sagt aus, dass der Benutzer mit dieser Berechtigung im Kunden-Center arbeitet.", "is_Dralelin") },
            { "is_MT", Berechtigung.CreateBasisBerechtigung("MT", "Basisberechtigung für DorleLia.") },
            { "is_WebKunde", Berechtigung.CreateBasisBerechtigung("Web", "Basisberechtigung für ABO-Online und App.") },
            { "is_Kassa", Berechtigung.CreateBasisBerechtigung("Kassa", "Basisberechtigung für die Kassa.") },
        };
    }

    /// <summary>
    /// Follows the pattern used by several groups: a write_ right is the child of the matching
    /// view_ right, which hangs from is_Dralelin. DlsModule, FahrplanModule, FinanzWesen, KvpsModule,
    /// MaterialVerwaltung, PrintLayoutEditorModule, SeenTarifModule and Remos share this shape.
    /// </summary>
    public static class AufgabenPlaner
    {
        /// <summary>
        /// Both keys keep the capital P from AufgabenPlaner, and a lookup must match it.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_AufgabenPlaner", 
                new Berechtigung("Aufgabenplaner", 
                    "Erlaubt die Anzeige des Aufgabenplaners.", 
                    "is_Dralelin")
            },
            {
                "write_AufgabenPlaner", 
                new Berechtigung("Aufgabenplaner Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf den Aufgabenplaner.", 
                    "view_AufgabenPlaner")
            },
        };
    }

    /// <summary>
    /// A one-entry group that GetAllMappings merges the same way as the larger ones.
    /// </summary>
    public static class Chat
    {
        /// <summary>
        /// view_ChatProtokoll has no children anywhere in this file, so it is both a leaf and a
        /// direct child of is_Dralelin.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_ChatProtokoll", 
                new Berechtigung("Chat Protokoll",
                    "Erlaubt die Anzeige des Chat Protokolls", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// Controlling module rights: one module right and one child that widens the cashier choice
    /// inside that module.
    /// </summary>
    public static class ControllingModule
    {
        /// <summary>
        /// The child key is the parent key plus _AlleKassierer. KassiererModule uses the same
        /// suffix, so the two all-cashier rights differ only in the module part of the key.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_ControllingModul", 
                new Berechtigung("Controlling", 
                    "Erlaubt die Anzeige des Controlling-Modules", 
                    "is_Dralelin")
            },
            {
                "view_ControllingModul_AlleKassierer",
                new Berechtigung(
                    "Alle Kassierer in Controlling-Modul",
                    "Erlaubt die Auswahl aus allen Kassierern im Controlling-Modul",
                    "view_ControllingModul")
            },
        };
    }

    /// <summary>
    /// Has the same layout and display pattern as KvpsModule: a "... Regiezentrum" view right and a
    /// "... Regiezentrum Schreibzugriff" write right beneath it.
    /// </summary>
    public static class DlsModule
    {
        /// <summary>
        /// The keys keep the Module suffix while the display names say Regiezentrum, so the display
        /// text gives no hint of the key. write_DlsModule is the only child of view_DlsModule in
        /// this file.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_DlsModule", 
                new Berechtigung("DLS Regiezentrum",
                    "Erlaubt den Zugriff auf das DLS Regiezentrum.", 
                    "is_Dralelin")
            },
            {
                "write_DlsModule", 
                new Berechtigung("DLS Regiezentrum Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das DLS Regiezentrum.",
                    "view_DlsModule")
            },
        };
    }

    /// <summary>
    /// Timetable rights in the view and write pair shape. The write right's display name says
    /// Fahrplanmodul, while the view right's says Fahrplan.
    /// </summary>
    public static class FahrplanModule
    {
        /// <summary>
        /// view_Fahrplan names is_Dralelin as parent, not the outer group's view_Fahrplanauskunft,
        /// although the two keys share the view_Fahrplan prefix. A prefix match on that text would
        /// catch both.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Fahrplan", 
                new Berechtigung("Fahrplan", 
                    "Erlaubt die Anzeige des Fahrplans", 
                    "is_Dralelin")
            },
            {
                "write_Fahrplan", 
                new Berechtigung("Fahrplanmodul Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das Fahrplanmodul.", 
                    "view_Fahrplan")
            },
        };
    }

    /// <summary>
    /// Finance rights in the view and write pair shape.
    /// </summary>
    public static class FinanzWesen
    {
        /// <summary>
        /// The keys use a lower-case w ("view_Finanzwesen") while the class is FinanzWesen. Lookups
        /// go by the key strings exactly.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Finanzwesen", 
                new Berechtigung("Finanzwesen", 
                    "Erlaubt die Anzeige des Finanzwesens.",
                    "is_Dralelin")
            },
            {
                "write_Finanzwesen", 
                new Berechtigung("Finanzwesen Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das Finanzwesen.",
                    "view_Finanzwesen")
            },
        };
    }

    /// <summary>
    /// A single voucher administration right.
    /// </summary>
    public static class GutscheinVerwaltungModule
    {
        /// <summary>
        /// The key drops the Module suffix that the class name carries: view_GutscheinVerwaltung.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_GutscheinVerwaltung", 
                new Berechtigung("Gutscheinverwaltung", 
                    "Erlaubt die Anzeige der Gutscheinverwaltung",
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// view_Kassa hangs from the base right is_Kassa, not from is_Dralelin. It is a separate key from
    /// Stammdaten's view_KassaStammdaten, which uses the same display name "Kassa". It is also
    /// separate from VertriebsSystem's view_VtsKasse.
    /// </summary>
    public static class Kassa
    {
        /// <summary>
        /// This single entry is the only right in the file that names is_Kassa. Removing it would
        /// leave that base right with no children.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Kassa", 
                new Berechtigung("Kassa", 
                    "Erlaubt die Anzeige des Kassamoduls.",
                    "is_Kassa")
            },
        };
    }

    /// <summary>
    /// Cashier settlement rights: the module right and a child that widens the cashier selection.
    /// </summary>
    public static class KassiererModule
    {
        /// <summary>
        /// view_KassiererModul is a different key from the outer group's view_KassiererKonto. That
        /// right also concerns cashiers but hangs from is_Dralelin on its own, not from this module
        /// right.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_KassiererModul", 
                new Berechtigung("Kassiererabrechnung", 
                    "Erlaubt die Anzeige der Kassiererabrechnung", 
                    "is_Dralelin")
            },
            {
                "view_KassiererModul_AlleKassierer",
                new Berechtigung(
                    "Alle Kassierer in Kassiererabrechnung", 
                    "Erlaubt die Auswahl aus allen Kassierern in der Kassiererabrechnung",
                    "view_KassiererModul")
            },
        };
    }

    /// <summary>
    /// A single KSV export right.
    /// </summary>
    public static class KsvExportModule
    {
        /// <summary>
        /// The key view_KsvExport drops the Module suffix of the class name.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_KsvExport", 
                new Berechtigung("Ksv Export", 
                    "Erlaubt die Anzeige des Ksv Exports", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// KVPS rights in the view and write pair shape.
    /// </summary>
    public static class KvpsModule
    {
        /// <summary>
        /// These keys keep the Module suffix (view_KvpsModule, write_KvpsModule), unlike
        /// FahrplanModule, whose keys drop it.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_KvpsModule", 
                new Berechtigung("KVPS Regiezentrum",
                    "Erlaubt den Zugriff auf das KVPS Regiezentrum.", 
                    "is_Dralelin")
            },
            {
                "write_KvpsModule", 
                new Berechtigung("KVPS Regiezentrum Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das KVPS Regiezentrum.", 
                    "view_KvpsModule")
            },
        };
    }

    /// <summary>
    /// A single KVPT administration right.
    /// </summary>
    public static class KvptVerwaltungModule
    {
        /// <summary>
        /// view_KvptVerwaltungModule is a separate key from KvpsModule's view_KvpsModule despite
        /// the one-letter difference in the prefix. No parent link joins the two.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_KvptVerwaltungModule", 
                new Berechtigung("KVPT Verwaltung", 
                    "Erlaubt den Zugriff auf das KVPT Verwaltung Modul.", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// Material administration rights in the view and write pair shape.
    /// </summary>
    public static class MaterialVerwaltung
    {
        /// <summary>
        /// The keys write Materialverwaltung with a lower-case v while the class name capitalises
        /// it. Lookups must use the key casing.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Materialverwaltung", 
                new Berechtigung("Materialverwaltung", 
                    "Erlaubt die Anzeige der Materialverwaltung.", 
                    "is_Dralelin")
            },
            {
                "write_Materialverwaltung", 
                new Berechtigung("Materialverwaltung Schreibzugriff", 
                    "Erlaubt den Zugriff auf die Materialverwaltung.", 
                    "view_Materialverwaltung")
            },
        };
    }

    /// <summary>
    /// A single Mobility SDK right.
    /// </summary>
    public static class MobilitySDK
    {
        /// <summary>
        /// The key is cased use_mobilitySdk, unlike the class name MobilitySDK. Only the key casing
        /// counts for lookups.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "use_mobilitySdk", 
                new Berechtigung("MobilitySDK", 
                    "Erlaubt den Zugriff auf das MobilitySDK", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// This group mixes two roots. mt_Login, mt_FreitextNachricht, mt_Taetigkeitserfassung and
    /// mterheben_access hang from is_MT. view_MTSettings, view_MtNachrichtenModule, view_MtRegistry
    /// and mt_create, mt_edit, mt_delete and mt_editstatus hang from is_Dralelin. The mt_ prefix
    /// therefore does not tell which root an entry belongs to. mt_Verkauf sits one level below
    /// mt_Login. Five entries have empty descriptions. Key casing varies ("view_MTSettings",
    /// "view_MtRegistry"), and lookups must match it exactly.
    /// </summary>
    public static class Mt
    {
        /// <summary>
        /// view_MTSettings displays as "Geräte Einstellungen", the same text as DralelinMonitor's
        /// view_MtEinstellungenGeraet. Only their keys and parents tell them apart: is_Dralelin
        /// here, view_GeraeteDetails there.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "mt_Login", 
                new Berechtigung("MT Login", 
                    "Erlaubt den Login am Mobilen Terminal.", 
                    "is_MT")
            },
            {
                "mt_Verkauf", 
                new Berechtigung("MT Verkauf", 
                    "Erlaubt den Verkauf am Mt",
                    "mt_Login")
            },
            {   "view_MTSettings", 
                new Berechtigung("Geräte Einstellungen", 
                    "Geräte Einstellungen: Global", 
                    "is_Dralelin")
            },
            {
                "view_MtNachrichtenModule", 
                new Berechtigung(
                    "MT Nachrichten", 
                    "Erlaubt die Einsicht und Bearbeitung der MT-Nachrichten.", 
                    "is_Dralelin")
            },
            {
                "mt_create", 
                new Berechtigung(
                    "MT erstellen", 
                    "", 
                    "is_Dralelin")
            },
            {
                "mt_edit", 
                new Berechtigung(
                    "MT bearbeiten", 
                    "", 
                    "is_Dralelin")
            },
            {
                "mt_delete", 
                new Berechtigung(
                    "MT löschen", 
                    "", 
                    "is_Dralelin")
            },
            {
                "mt_editstatus", 
                new Berechtigung(
                    "MT aktivieren/deaktivieren", 
                    "", 
                    "is_Dralelin")
            },
            {
                "mt_FreitextNachricht", 
                new Berechtigung(
                    "Freitextnachricht", 
                    "Erlaubt das senden von Freitextnachrichten.", 
                    "is_MT")
            },
            {
                "mt_Taetigkeitserfassung", 
                new Berechtigung(
                    "Tätigkeitserfassung", 
                    "Erlaubt das Erfassen von Tätigkeiten am MT", 
                    "is_MT")
            },
            {
                "mterheben_access", 
                new Berechtigung(
                    "Zugriff MT/ Erheben", 
                    "", 
                    "is_MT")
            },
            {
                "view_MtRegistry", 
                new Berechtigung(
                    "MT-Registrierung", 
                    "Erlaubt die Anzeige der Mt Registrierung", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// PersoDru settings rights. The child key carries view_, but its description covers both
    /// reading and writing.
    /// </summary>
    public static class PersoDru
    {
        /// <summary>
        /// The chain runs view_PersoDruInstanzen, then view_PersoDruEinstellungen, then
        /// is_Dralelin.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_PersoDruEinstellungen", 
                new Berechtigung("PersoDru Einstellungen", 
                    "Erlaubt die Anzeige der PersoDru Einstellungen", 
                    "is_Dralelin")
            },
            {
                "view_PersoDruInstanzen", 
                new Berechtigung("PersoDru Instanzen", 
                    "Erlaubt lesenden und schreibenden Zugriff auf PersoDru Instanzen", 
                    "view_PersoDruEinstellungen")
            },
        };
    }

    /// <summary>
    /// Print template editor rights in the view and write pair shape. The write right's display
    /// name adds an MT- prefix that the view right lacks.
    /// </summary>
    public static class PrintLayoutEditorModule
    {
        /// <summary>
        /// The keys drop the Module suffix of the class name: view_PrintLayoutEditor and
        /// write_PrintLayoutEditor.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_PrintLayoutEditor", 
                new Berechtigung("Druckvorlagen Editor", 
                    "Erlaubt die Verwaltung der Druckvorlagen", 
                    "is_Dralelin")
            },
            {
                "write_PrintLayoutEditor", 
                new Berechtigung("MT-Druckvorlagen Editor Schreibzugriff", 
                    "Erlaubt den Zugriff auf den MT-Druckvorlagen Editor.", 
                    "view_PrintLayoutEditor")
            },
        };
    }

    /// <summary>
    /// A single product administration right.
    /// </summary>
    public static class ProduktVerwaltungModule
    {
        /// <summary>
        /// view_ProduktVerwaltung is separate from Tarif's view_Produkte and Stammdaten's
        /// view_AboProdukte, which both display as "Produkte". No parent link connects the three.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_ProduktVerwaltung", 
                new Berechtigung("Produktverwaltung", 
                    "Erlaubt die Anzeige der Produktverwaltung.", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// A single SAM server right.
    /// </summary>
    public static class SamServer
    {
        /// <summary>
        /// use_samServer is separate from Stammdaten's view_SAM and from DralelinMonitor's
        /// view_SecureAccessModule. No parent link joins them.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "use_samServer", 
                new Berechtigung("SamServer", 
                    "Erlaubt den Zugriff auf den SamServer", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// A single shift administration right.
    /// </summary>
    public static class Schichtverwaltung
    {
        /// <summary>
        /// The key is the class name with a view_ prefix.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Schichtverwaltung", 
                new Berechtigung("Schichtverwaltung",
                    "Erlaubt den Zugriff auf die Schichtverwaltung", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// Seen Tarif rights in the view and write pair shape, separate from the Tarif group's tree.
    /// </summary>
    public static class SeenTarifModule
    {
        /// <summary>
        /// The keys end in Modul, without the final e of the class name SeenTarifModule. Lookups
        /// must use the shorter form.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_SeenTarifModul", 
                new Berechtigung("Seen Tarif", 
                    "Erlaubt die Anzeige des Seen Tarif-Moduls", 
                    "is_Dralelin")
            },
            {
                "write_SeenTarifModul", 
                new Berechtigung("Seen Tarif Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf das Seen Tarif Modul", 
                    "view_SeenTarifModul")
            },
        };
    }

    /// <summary>
    /// export_Zugriffsprotokoll is a child of view_Zugriffsprotokoll. It is a separate key from
    /// DralelinProtokoll's export_access.
    /// </summary>
    public static class Zugriffsprotokoll
    {
        /// <summary>
        /// Only two levels deep: export_Zugriffsprotokoll, then view_Zugriffsprotokoll, then
        /// is_Dralelin.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { 
                "view_Zugriffsprotokoll", 
                new Berechtigung(
                    "Zugriffsprotokoll", 
                    "Erlaubt die Anzeige des Zugriffprotokolls", 
                    "is_Dralelin")
            },
            {
                "export_Zugriffsprotokoll", 
                new Berechtigung(
                    "Zugriffsprotokoll exportieren", 
                    "Erlaubt das Exportieren der Zugriffsprotokolls.", 
                    "view_Zugriffsprotokoll")
            },
        };
    }

    /// <summary>
    /// All nine file and folder rights hang from view_DralelinImporter, which is defined in the outer
    /// Mapping. They carry the view_ prefix even though they name actions. Keys differ by a single
    /// word, as in view_DownloadFile versus view_DownloadFolder and view_DeleteFile versus
    /// view_DeleteFolder.
    /// </summary>
    public static class Datenaustausch
    {
        /// <summary>
        /// Entry order here has no effect on the hierarchy, because every entry names the same
        /// parent key and none names another entry of this group.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { 
                "view_CreateFolder", 
                new Berechtigung(
                    "Ordner anlegen", 
                    "Erlaubt es dem User Ordner anzulegen", 
                    "view_DralelinImporter")
            },
            { 
                "view_DeleteFolder", 
                new Berechtigung(
                    "Ordner löschen", 
                    "Erlaubt es dem User Ordner zu löschen", 
                    "view_DralelinImporter")
            },
            { 
                "view_DownloadFolder", 
                new Berechtigung(
                    "Ordner herunterladen", 
                    "Erlaubt es dem User Ordner runterzuladen", 
                    "view_DralelinImporter")
            },
            { 
                "view_MoveFile", 
                new Berechtigung(
                    "Files verschieben", 
                    "Erlaubt es dem User Files zu verschieben", 
                    "view_DralelinImporter")
            },
            { 
                "view_DeleteFile", 
                new Berechtigung(
                    "File löschen", 
                    "Erlaubt es dem User Files zu löschen", 
                    "view_DralelinImporter")
            },
            { 
                "view_UndoFile", 
                new Berechtigung(
                    "File wiederherstellen", 
                    "Erlaubt es dem User Files wiederherzustellen", 
                    "view_DralelinImporter")
            },
            { 
                "view_SortFile", 
                new Berechtigung(
                    "Files sortieren", 
                    "Erlaubt es dem User Files/Ordner zu sortieren", 
                    "view_DralelinImporter")
            },
            { 
                "view_UploadFile", 
                new Berechtigung(
                    "File uploaden", 
                    "Erlaubt es dem User Files zu importieren", 
                    "view_DralelinImporter")
            },
            { 
                "view_DownloadFile", 
                new Berechtigung(
                    "Files runterladen", 
                    "Erlaubt es dem User Files herunterzuladen", 
                    "view_DralelinImporter")
            },
        };
    }

    /// <summary>
    /// Document archive explorer rights: one root and one right for each document type.
    /// </summary>
    public static class DokumentenArchivExplorer
    {
        /// <summary>
        /// Each child key is the root key plus a document-type suffix. The display names are short
        /// words such as "Druck" or "Abo", so a list of these rights shown without their parent
        /// loses the archive context.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { "view_DokumentenArchivExplorer", new Berechtigung("Dokumentenarchiv Explorer", "Erlaubt die Einsicht von Dokumenten im Dokumentenarchiv.", "is_Dralelin") },
            { "view_DokumentenArchivExplorerDruck", new Berechtigung("Druck", "Erlaubt die Einsicht von Druck-Dokumenten im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
            { "view_DokumentenArchivExplorerAbo", new Berechtigung("Abo", "Erlaubt die Einsicht von ABO-Dokumenten im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
            { "view_DokumentenArchivExplorerEbe", new Berechtigung("Ebe", "Erlaubt die Einsicht von EBE-Dokumenten im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
            { "view_DokumentenArchivExplorerVertriebsAbrechnung", new Berechtigung("Vertriebsstellen", "Erlaubt die Einsicht von Vertriebsstellen-Dokumenten im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
            { "view_DokumentenArchivExplorerEmailVorlagen", new Berechtigung("Email Vorlage", "Erlaubt die Einsicht von Emailvorlagen im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
            { "view_DokumentenArchivExplorerBerichtVersand", new Berechtigung("Bericht Versand", "Erlaubt die Einsicht von Berichten im Dokumentenarchiv Explorer.", "view_DokumentenArchivExplorer") },
        };
    }

    /// <summary>
    /// The two view rights hang from the DralelinWeb right defined in the DralelinWeb group, not from
    /// is_Dralelin. Each manage_ right is the child of its matching view_ right.
    /// </summary>
    public static class Erhebung
    {
        /// <summary>
        /// The two manage_ rights are three steps from is_Dralelin. For example,
        /// manage_ErhebungDienstplan leads to view_ErhebungDienstplan, then DralelinWeb, then
        /// is_Dralelin.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { "view_Erhebung", new Berechtigung("Erhebung Anzeigen",  "Erlaubt die Anzeige der Erhebungen.", "DralelinWeb") },
            { "view_ErhebungDienstplan", new Berechtigung("Erhebung Dienstplan",  "Erlaubt die Anzeige des Dienstplanes.", "DralelinWeb") },
            { "manage_Erhebung", new Berechtigung("Erhebung Editieren", "Erlaubt das Bearbeiten von Erhebungen.", "view_Erhebung") },
            { "manage_ErhebungDienstplan", new Berechtigung("Erhebung Dienstplan Editieren",  "Erlaubt die Bearbeitung des Dienstplanes.", "view_ErhebungDienstplan") },
        };
    }

    /// <summary>
    /// view_ZeitErfassung stands directly under is_Dralelin, outside the view_RegieCenter and
    /// write_RegieCenter pair.
    /// </summary>
    public static class Remos
    {
        /// <summary>
        /// write_RegieCenter's chain is write_RegieCenter, then view_RegieCenter, then is_Dralelin.
        /// view_ZeitErfassung has no child anywhere in this file.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_RegieCenter", 
                new Berechtigung(
                    "Regiecenter-Leserecht", 
                    "Leseberechtigung für die Regiecenter-Module", 
                    "is_Dralelin")
            },
            {
                "write_RegieCenter", 
                new Berechtigung(
                    "Regiecenter-Schreibrecht", 
                    "Schreib-Berechtigung für die Regiecenter-Module",
                    "view_RegieCenter")
            },
            {
                "view_ZeitErfassung", 
                new Berechtigung(
                    "Zeiterfassung", 
                    "Berechtigung zur Anzeige der Zeiterfassung",
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// The largest tree. view_Stammdaten has write_Stammdaten and eight section rights as children:
    /// AllgemeineKonfiguration, VertriebsSystem, Ebe, TaetigkeitenBericht, AboOnline, Schule,
    /// BuchungsEngine and System. The leaf rights hang from those sections. For example,
    /// view_MtExport sits under view_System, then view_Stammdaten, then is_Dralelin.
    /// view_StammdatenSortierung is the exception and hangs directly from is_Dralelin. The key
    /// view_VertriebsSystem here is a Stammdaten section and is unrelated to the VertriebsSystem
    /// group. view_DruckUndMailVorlagen and view_DruckundMailVorlagenTextbaustein differ in the
    /// casing of "und", and each must be matched as written. view_WiederVorlage here is a different
    /// key from view_Wiedervorlagen in the Wiedervorlagen group.
    /// </summary>
    public static class Stammdaten
    {
        /// <summary>
        /// Section sizes: fourteen leaves under view_AllgemeineKonfiguration, twenty-eight under
        /// view_VertriebsSystem, fourteen under view_Ebe, three under view_TaetigkeitenBericht,
        /// four under view_AboOnline, three under view_Schule, eleven under view_BuchungsEngine and
        /// one under view_System. Most leaf descriptions grant reading and writing although their
        /// keys carry view_. write_Stammdaten is a sibling of the sections, not their parent.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Stammdaten", 
                new Berechtigung(
                    "Dralelin Stammdaten",
                    "Erlaubt die Anzeige der Dralelin Stammdaten", 
                    "is_Dralelin")
            },
            {
                "write_Stammdaten", 
                new Berechtigung(
                    "Stammdaten Schreibzugriff", 
                    "Erlaubt schreibende Zugriffe auf die Stammdaten.", 
                    "view_Stammdaten")
            },
            {
                "view_StammdatenSortierung",
                new Berechtigung(
                    "Stammdaten Sortierung", 
                    "Erlaubt die Anzeige der Stammdaten Sortierung.", 
                    "is_Dralelin")
            },
            {
                "view_AllgemeineKonfiguration",
                new Berechtigung(
                    "Allgemeine Konfiguration",
                    "Erlaubt die Anzeige der Allgemeinen Konfigurationen in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_BuchungsKreis",
                new Berechtigung(
                    "Buchungskreis", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Buchungskreis",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_DruckUndMailVorlagen",
                new Berechtigung(
                    "Druck- und Mailvorlagen",
                    "Erlaubt lesenden und schreibenden Zugriff auf die Druck- und Mailvorlagen",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_DruckundMailVorlagenTextbaustein",
                new Berechtigung(
                    "Druck- und Mailvorlagen Textbaustein",
                    "Erlaubt lesenden und schreibenden Zugriff auf die Textbausteine der Druck- und Mailvorlagen",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_IdGenerator",
                new Berechtigung(
                    "Id-Generator", 
                    "Erlaubt lesenden und schreibenden Zugriff auf den Id-Generator",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_KassaStammdaten",
                new Berechtigung(
                    "Kassa", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kassa",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_KassenGeraet",
                new Berechtigung(
                    "Kassengerät",
                    "Erlaubt lesenden und schreibenden Zugriff auf Kassengerät",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_KassenKreis",
                new Berechtigung(
                    "Kassenkreis", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kassenkreis",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_KassenSicherungsVerordnung",
                new Berechtigung(
                    "Kassensicherungsverordnung",
                    "Erlaubt lesenden und schreibenden Zugriff auf Kassensicherungsverordnung",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_Land",
                new Berechtigung(
                    "Land", 
                    "Erlaubt lesenden und schreibenden Zugriff auf die Länderkonfiguration",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_MassenLaufArten",
                new Berechtigung(
                    "Massenlaufarten", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Massenlaufarten",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_VerkehrsUnternehmen",
                new Berechtigung(
                    "Verkehrsunternehmen",
                    "Erlaubt lesenden und schreibenden Zugriff auf Verkehrsunternehmen",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_Waehrung",
                new Berechtigung(
                    "Währung", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Währung",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_DateiUploadZugaenge",
                new Berechtigung(
                    "Datei-Upload",
                    "Erlaubt lesenden und schreibenden Zugriff auf Datei-Upload Zugänge",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_SAM",
                new Berechtigung(
                    "SAM", 
                    "Erlaubt lesenden und schreibenden Zugriff auf SAM",
                    "view_AllgemeineKonfiguration")
            },
            {
                "view_VertriebsSystem",
                new Berechtigung(
                    "Vertriebssystem", 
                    "Erlaubt die Anzeige des Vertriebssystems in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_Anrede",
                new Berechtigung(
                    "Anrede", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Anrede",
                    "view_VertriebsSystem")
            },
            {
                "view_AnschriftArt",
                new Berechtigung(
                    "Anschriftart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Anschriftart",
                    "view_VertriebsSystem")
            },
            {
                "view_BankenVerzeichnis",
                new Berechtigung(
                    "Bankenverzeichnis", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Bankenverzeichnis",
                    "view_VertriebsSystem")
            },
            {
                "view_FreiGabeSystemNachweisArt",
                new Berechtigung(
                    "Freigabesystem-Nachweisart",
                    "Erlaubt lesenden und schreibenden Zugriff auf Freigabesystem-Nachweisart",
                    "view_VertriebsSystem")
            },
            {
                "view_FreigabeSystemVerfahren",
                new Berechtigung(
                    "Freigabesystem-Verfahren", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Freigabesystem-Verfahren",
                    "view_VertriebsSystem")
            },
            {
                "view_InventarTyp",
                new Berechtigung(
                    "Inventartyp", 
                    "Erlaub lesenden und schreibenden Zugriff auf Inventartyp",
                    "view_VertriebsSystem")
            },
            {
                "view_KontoVerbindungSperrgrund",
                new Berechtigung(
                    "Kontoverbindung-Sperrgrund", 
                    "Erlaub lesenden und schreibenden Zugriff auf Kontoverbindung-Sperrgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_KundenArt",
                new Berechtigung(
                    "Kundenart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kundenart",
                    "view_VertriebsSystem")
            },
            {
                "view_KundenBereich",
                new Berechtigung(
                    "Kundenbereich", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kundenbereich",
                    "view_VertriebsSystem")
            },
            {
                "view_KundenErfassungsGrund",
                new Berechtigung(
                    "Kundenerfassungsgrund",
                    "Erlaubt lesenden und schreibenden Zugriff auf Kundenerfassungsgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_KundenSperrGrund",
                new Berechtigung(
                    "Kundensperrgrund", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kundensperrgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_KuendigungsGrund",
                new Berechtigung(
                    "Kündigungsgrund", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kündigungsgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_MahnVerfahren",
                new Berechtigung(
                    "Mahnverfahren", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Mahnverfahren",
                    "view_VertriebsSystem")
            },
            {
                "view_ProduktErsatzGrund",
                new Berechtigung(
                    "Produktersatzgrund",
                    "Erlaubt lesenden und schreibenden Zugriff auf Produktersatzgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_ReferenzNummerArt",
                new Berechtigung(
                    "Referenznummernart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Referenznummernart",
                    "view_VertriebsSystem")
            },
            {
                "view_RueckLastschriftCode",
                new Berechtigung(
                    "Rücklastschrift-Code", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Rücklastschrift-Code",
                    "view_VertriebsSystem")
            },
            {
                "view_UnicodeZeichenKonverter",
                new Berechtigung(
                    "Unicodezeichenkonverter", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Unicodezeichenkonverter",
                    "view_VertriebsSystem")
            },
            {
                "view_SepaVerwendungsZweck",
                new Berechtigung(
                    "Sepa-Verwendungszweck",
                    "Erlaubt lesenden und schreibenden Zugriff auf Sepa-Verwendungszweck",
                    "view_VertriebsSystem")
            },
            {
                "view_Titel",
                new Berechtigung(
                    "Titel", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Titel",
                    "view_VertriebsSystem")
            },
            {
                "view_VertragsArt",
                new Berechtigung(
                    "Vertragsart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Vertragsart",
                    "view_VertriebsSystem")
            },
            {
                "view_VertragsArtGruppe",
                new Berechtigung(
                    "Vertragsartgruppe",
                    "Erlaubt lesenden und schreibenden Zugriff auf Vertragsartgruppe",
                    "view_VertriebsSystem")
            },
            {
                "view_VertragsSperrGrund",
                new Berechtigung(
                    "Vertragssperrgrund",
                    "Erlaubt lesenden und schreibenden Zugriff auf Vertragssperrgrund",
                    "view_VertriebsSystem")
            },
            {
                "view_VertreterRolle",
                new Berechtigung(
                    "Vertreterrolle", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Vertreterrolle",
                    "view_VertriebsSystem")
            },
            {
                "view_WiederVorlage",
                new Berechtigung(
                    "Wiedervorlage", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Wiedervorlage",
                    "view_VertriebsSystem")
            },
            {
                "view_ZahlungsAbstand",
                new Berechtigung(
                    "Zahlungsabstand", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlungsabstand",
                    "view_VertriebsSystem")
            },
            {
                "view_ZahlungsAnteil",
                new Berechtigung(
                    "Zahlungsanteil", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlungsanteil",
                    "view_VertriebsSystem")
            },
            {
                "view_ZahlungsBedingung",
                new Berechtigung(
                    "Zahlungsbedingung", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlungsbedingung",
                    "view_VertriebsSystem")
            },
            {
                "view_ZahlWeg",
                new Berechtigung(
                    "Zahlweg", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlweg",
                    "view_VertriebsSystem")
            },
            {
                "view_Ebe",
                new Berechtigung(
                    "EBE", 
                    "Erlaubt die Anzeige des EBE in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_AbschlussGrund",
                new Berechtigung(
                    "Abschlussgrund", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Abschlussgrund",
                    "view_Ebe")
            },
            {
                "view_AusweisArt",
                new Berechtigung(
                    "Ausweisart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Ausweisart",
                    "view_Ebe")
            },
            {
                "view_BeanstandungsGrund",
                new Berechtigung(
                    "Beanstandungsgrund", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Beanstandungsgrund",
                    "view_Ebe")
            },
            {
                "view_ErlassGrund",
                new Berechtigung(
                    "Erlassgrund", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Erlassgrund",
                    "view_Ebe")
            },
            {
                "view_FahrAusweisEinzugArt",
                new Berechtigung(
                    "Fahrausweiseinzugart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Fahrausweiseinzugart",
                    "view_Ebe")
            },
            {
                "view_FahrAusweisProduktTyp",
                new Berechtigung(
                    "Fahrausweisprodukttyp", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Fahrausweisprodukttyp",
                    "view_Ebe")
            },
            {
                "view_FahrGastBegruendung",
                new Berechtigung(
                    "Fahrgastbegründung", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Fahrgastbegründung",
                    "view_Ebe")
            },
            {
                "view_BefoerdertePerson",
                new Berechtigung(
                    "Beförderteperson", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Beförderteperson",
                    "view_Ebe")
            },
            {
                "view_FahrGastPosition",
                new Berechtigung(
                    "Fahrgastposition", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Fahrgastposition",
                    "view_Ebe")
            },
            {
                "view_FahrGastVerhalten",
                new Berechtigung(
                    "Fahrgastverhalten", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Fahrgastverhalten",
                    "view_Ebe")
            },
            {
                "view_Gericht",
                new Berechtigung(
                    "Gericht", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Gericht",
                    "view_Ebe")
            },
            {
                "view_HaarFarbe",
                new Berechtigung(
                    "Haarfarbe", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Haarfarbe",
                    "view_Ebe")
            },
            {
                "view_StrafAntragsArt",
                new Berechtigung(
                    "Strafantragsart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Strafantragsart",
                    "view_Ebe")
            },
            {
                "view_ZahlungsKartenArt",
                new Berechtigung(
                    "Zahlungskartenart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlungskartenart",
                    "view_Ebe")
            },
            {
                "view_TaetigkeitenBericht",
                new Berechtigung(
                    "Tätigkeitenbericht", 
                    "Erlaubt die Anzeige des Tätigkeitenberichts in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_Bekleidung",
                new Berechtigung(
                    "Bekleidung", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Bekleidung",
                    "view_TaetigkeitenBericht")
            },
            {
                "view_KontrollArt",
                new Berechtigung(
                    "Kontrollart", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kontrollart",
                    "view_TaetigkeitenBericht")
            },
            {
                "view_UnterbrechungsGrund",
                new Berechtigung(
                    "Unterbrechungsgrund",
                    "Erlaubt lesenden und schreibenden Zugriff auf Unterbrechnungsgrund",
                    "view_TaetigkeitenBericht")
            },
            {
                "view_AboOnline",
                new Berechtigung(
                    "Abo Online", 
                    "Erlaubt die Anzeige von Abo Online in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_Inhalte",
                new Berechtigung(
                    "Inhalte", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Inhalte",
                    "view_AboOnline")
            },
            {
                "view_Links",
                new Berechtigung(
                    "Links", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Links",
                    "view_AboOnline")
            },
            {
                "view_AboProdukte",
                new Berechtigung(
                    "Produkte",
                    "Erlaubt lesenden und schreibenden Zugriff auf Produkte",
                    "view_AboOnline")
            },
            {
                "view_AboOnlineEinstellungen",
                new Berechtigung(
                    "Einstellungen", 
                    "Erlaubt lesenden und schreibenden Zugriff auf ABO Online Einstellungen",
                    "view_AboOnline")
            },
            {
                "view_Schule",
                new Berechtigung(
                    "Schule", 
                    "Erlaubt die Anzeige von Schule in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_SchulKategorie",
                new Berechtigung(
                    "Schulkategorie", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Schulkategorie",
                    "view_Schule")
            },
            {
                "view_SchulMonatsKalender",
                new Berechtigung(
                    "Schulmonatskalender",
                    "Erlaubt lesenden und schreibenden Zugriff auf Schulmonatskalender",
                    "view_Schule")
            },
            {
                "view_SchulMonatsKalenderEintrag",
                new Berechtigung(
                    "Schulmonatskalendereintrag",
                    "Erlaubt lesenden und schreibenden Zugriff auf Schulmonatskalendereintrag",
                    "view_Schule")
            },
            {
                "view_BuchungsEngine",
                new Berechtigung(
                    "Buchungsengine", 
                    "Erlaubt die Anzeige der Buchungsengien in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_BuchungsSchema",
                new Berechtigung(
                    "Buchungsschema", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Buchungsschema",
                    "view_BuchungsEngine")
            },
            {
                "view_BuchungsText",
                new Berechtigung(
                    "Buchungstext", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Buchungstext",
                    "view_BuchungsEngine")
            },
            {
                "view_Controlling",
                new Berechtigung(
                    "Controlling", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Controlling",
                    "view_BuchungsEngine")
            },
            {
                "view_KontierungsLogik",
                new Berechtigung(
                    "Kontierungslogik", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kontierungslogik",
                    "view_BuchungsEngine")
            },
            {
                "view_KontierungsSymbol",
                new Berechtigung(
                    "Kontierungssymbol", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Kontierungssymbol",
                    "view_BuchungsEngine")
            },
            {
                "view_SachKonto",
                new Berechtigung(
                    "Sachkonto", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Sachkonto",
                    "view_BuchungsEngine")
            },
            {
                "view_SepaBankFeiertag",
                new Berechtigung(
                    "Sepa-Bankfeiertag",
                    "Erlaubt lesenden und schreibendne Zugriff auf Sepa-Bankfeiertag",
                    "view_BuchungsEngine")
            },
            {
                "view_Vorgang",
                new Berechtigung(
                    "Vorgang", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Vorgang",
                    "view_BuchungsEngine")
            },
            {
                "view_ZahlWegUmbuchung",
                new Berechtigung(
                    "Zahlweg-Umbuchung",
                    "Erlaubt lesenden und schreibenden Zugriff auf Zahlweg-Umbuchung",
                    "view_BuchungsEngine")
            },
            {
                "view_Geschaeftsjahr",
                new Berechtigung(
                    "Geschäftsjahr", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Geschäftsjahr",
                    "view_BuchungsEngine")
            },
            {
                "view_BuchungsPeriode",
                new Berechtigung(
                    "Buchungsperiode", 
                    "Erlaubt lesenden und schreibenden Zugriff auf Buchungsperiode",
                    "view_BuchungsEngine")
            },
            {
                "view_System",
                new Berechtigung(
                    "System", 
                    "Erlaubt den Zugriff auf System in den Stammdaten",
                    "view_Stammdaten")
            },
            {
                "view_MtExport",
                new Berechtigung(
                    "MT-Export", 
                    "Erlaubt den Export der Stammdaten für die MTs",
                    "view_System")
            },
        };
    }

    /// <summary>
    /// Tariff and line data rights: one module root with every other entry directly beneath it.
    /// </summary>
    public static class Tarif
    {
        /// <summary>
        /// createMobileTarifDatabase is the only key here without a view_ or write_ prefix, yet it
        /// is still a direct child of view_TarifModul. view_Rabattgruppen and view_RabattStufen
        /// differ in internal casing, lower-case gruppen against capital Stufen, and lookups must
        /// keep each as written.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_TarifModul",
                new Berechtigung("Tarif- & Liniendaten",
                    "Erlaubt die Anzeige der Tarif- & Liniendaten",
                    "is_Dralelin")
            },
            {
                "write_TarifModul",
                new Berechtigung("Tarif- & Liniendaten Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das Tarifmodul",
                    "view_TarifModul")
            },
            {
                "view_ProduktTypen",
                new Berechtigung("Produkttypen",
                    "Erlaubt die Anzeige der Produkttypen im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_ProduktGruppen",
                new Berechtigung("Produktgruppen",
                    "Erlaubt die Anzeige der Produktgruppen im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_ProduktArten",
                new Berechtigung("Produktarten",
                    "Erlaubt die Anzeige der Produktarten im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Produkte",
                new Berechtigung("Produkte",
                    "Erlaubt die Anzeige der Produkte im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Rabattgruppen",
                new Berechtigung("Rabattgruppen",
                    "Erlaubt die Anzeige der Rabattgruppen.",
                    "view_TarifModul")
            },
            {
                "view_RabattStufen",
                new Berechtigung("Rabattstufen",
                    "Erlaubt die Anzeige der Rabattstufen.",
                    "view_TarifModul")
            },
            {
                "view_Gebiete",
                new Berechtigung("Gebiete",
                    "Erlaubt die Anzeige der Gebiete im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Zonen",
                new Berechtigung("Zonen",
                    "Erlaubt die Anzeige der Zonen im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Stationen",
                new Berechtigung("Stationen",
                    "Erlaubt die Anzeige der Stationen im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_VerkehrsMittel",
                new Berechtigung("Verkehrsmittel",
                    "Erlaubt die Anzeige der Verkehrsmittel im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_TagesArten",
                new Berechtigung("Tagesarten",
                    "Erlaubt die Anzeige der Tagesarten im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_LinienVarianten",
                new Berechtigung("Linienvarianten",
                    "Erlaubt die Anzeige der Linienvarianten im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Linien",
                new Berechtigung("Linien",
                    "Erlaubt die Anzeige der Linien im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Tarifwechsel",
                new Berechtigung("Tarifwechsel",
                    "Erlaubt die Anzeige des Tarifwechsels im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "view_Relationen",
                new Berechtigung("Relationen",
                    "Erlaubt die Anzeige der Relationen im Tarifmodul.",
                    "view_TarifModul")
            },
            {
                "createMobileTarifDatabase",
                new Berechtigung("Mobile DB generieren",
                    "Erlaubt die Generierung der Mobilen Datenbank im Tarifmodul.",
                    "view_TarifModul")
            },
        };
    }

    /// <summary>
    /// This group has two kinds of subtree. core_Vertriebssystem carries the Wiedervorlagen,
    /// masking and filter rights. Its deepest chain is write_GlobaleFilterAlsStandardSetzen, then
    /// write_GlobaleFilterErstellen, then core_FilterAdministrieren, then core_Vertriebssystem,
    /// then is_Dralelin. The Abo, EBE, Kunden and Vertriebsstellen module rights,
    /// view_WebKundeBenutzerVerWaltung and view_VtsKasse hang directly from is_Dralelin, not from
    /// core_Vertriebssystem. write_KundensperreAufheben and view_inaktive_Kunden are children of
    /// view_VtsKundenModule, as siblings of the write right. override_ErsatzkartenVorlage and
    /// view_inaktive_ABO likewise sit under view_AboModule.
    /// </summary>
    public static class VertriebsSystem
    {
        /// <summary>
        /// Key prefixes here go beyond view_ and write_. core_ marks the two subtree roots,
        /// override_ marks one right, and view_inaktive_ with lower case and underscores marks
        /// three filter rights. In the filter subtree a view right is the parent of a write right:
        /// write_FilterAktivierenDeaktivieren hangs from view_InAktiveFilterEinsehen.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "core_Vertriebssystem", 
                new Berechtigung(
                    "Vertriebssystem Allgemein", 
                    "Allgemeine Berechtigungen für das Vertriebssystem.", 
                    "is_Dralelin")
            },
            {
                "view_VtsPrivateWiedervorlagen", 
                new Berechtigung(
                    "Private Wiedervorlagen einsehen", 
                    "Erlaubt die Einsicht in alle privaten Wiedervorlagen.", 
                    "core_Vertriebssystem")
            },
            {
                "view_VtsGeloeschteWiedervorlagen", 
                new Berechtigung(
                    "Gelöschte Wiedervorlagen einsehen", 
                    "Erlaubt die Einsicht in alle privaten Wiedervorlagen.", 
                    "core_Vertriebssystem")
            },
            {
                "view_VtsKundenDatenMaskieren",
                new Berechtigung(
                    "Kundendaten maskieren", 
                    "Maskiert die Anzeige der Kundendaten in den VTS-Regiezentren.", 
                    "core_Vertriebssystem")
            },
            {
                "core_FilterAdministrieren",
                new Berechtigung(
                    "Filter administrieren", 
                    "Allgemeine Berechtigungen für das Administrieren von Filtern in der erweiterten Suche.", 
                    "core_Vertriebssystem")
            },
            {
                "write_GlobaleFilterErstellen",
                new Berechtigung(
                    "Globale Filter erstellen/löschen", 
                    "Erlaubt den Verwaltung globaler Filter.", 
                    "core_FilterAdministrieren")
            },
            {
                "write_GlobaleFilterAlsStandardSetzen",
                new Berechtigung(
                    "Globale Filter als globalen Standard setzen", 
                    "Erlaubt das setzen eines globalen Filters.", 
                    "write_GlobaleFilterErstellen")
            },
            {
                "view_InAktiveFilterEinsehen",
                new Berechtigung(
                    "Inaktive Filter einsehen", 
                    "Erlaubt die Einsicht in inaktive Filter.", 
                    "core_FilterAdministrieren")
            },
            {
                "write_FilterAktivierenDeaktivieren",
                new Berechtigung(
                    "Filter aktivieren/deaktivieren", 
                    "Erlaubt das Aktivieren/Deaktivieren von Filter.", 
                    "view_InAktiveFilterEinsehen")
            },
            {
                "view_AboModule",
                new Berechtigung("ABO Regiezentrum",
                    "Erlaubt die Anzeige des ABO Regiezentrums.",
                    "is_Dralelin")
            },
            {
                "write_AboModule",
                new Berechtigung("Abo Regiezentrum Schreibzugriff",
                    "Erlaubt schreibenden Zugriff im ABO Regiezentrum.",
                    "view_AboModule")
            },
            {
                "view_inaktive_ABO",
                new Berechtigung("Sieht inaktive ABO-Verträge",
                    "Benutzer kann nach inaktiven ABO-Verträgen filtern.",
                    "view_AboModule")
            },
            {
                "override_ErsatzkartenVorlage",
                new Berechtigung("Überschreiben der Ersatzkartenvorlage erlaubt",
                    "Benutzer kann die Vorlage beim Ausstellen einer Ersatzkarte überschreiben.",
                    "view_AboModule")
            },
            {
                "view_EbeModule",
                new Berechtigung("EBE Regiezentrum",
                    "Erlaubt die Anzeige des EBE Regiezentrums.",
                    "is_Dralelin")
            },
            {
                "write_EbeModule",
                new Berechtigung("EBE Regiezentrum Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das EBE Regiezentrum.",
                    "view_EbeModule")
            },
            {
                "view_inaktive_EBE",
                new Berechtigung("Sieht inaktive EBE-Verträge",
                    "Benutzer kann nach inaktiven EBE-Verträgen filtern.",
                    "view_EbeModule")
            },
            {
                "view_VtsKundenModule",
                new Berechtigung("Kunden Regiezentrum",
                    "Erlaubt den Zugriff auf das Kunden Regiezentrum.",
                    "is_Dralelin")
            },
            {
                "write_VtsKundenModule",
                new Berechtigung("Kunden Regiezentrum Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das Kunden Regiezentrum.",
                    "view_VtsKundenModule")
            },
            {
                "write_KundensperreAufheben",
                new Berechtigung("Kundensperre aufheben erlaubt",
                    "Benutzer kann Kundensperre wieder aufheben.",
                    "view_VtsKundenModule")
            },
            {
                "view_inaktive_Kunden",
                new Berechtigung("Sieht inaktive Kunden",
                    "Benutzer kann nach inaktiven Kunden filtern.",
                    "view_VtsKundenModule")
            },
            {
                "view_VtsVertriebsstellenModule",
                new Berechtigung("Vertriebsstellen Regiezentrum",
                    "Erlaubt den Zugriff auf das Vertriebsstellen Regiezentrum.",
                    "is_Dralelin")
            },
            {
                "write_VtsVertriebsstellenModule",
                new Berechtigung("Vertriebsstellen Regiezentrum Schreibzugriff",
                    "Erlaubt schreibende Zugriffe auf das Vertriebsstellen Regiezentrum.",
                    "view_VtsVertriebsstellenModule")
            },
            {
                "view_WebKundeBenutzerVerWaltung",
                new Berechtigung("Webkundebenutzer-Verwaltung",
                    "Erlaubt den Zugriff auf die WebkundenbenutzerVerwaltung.",
                    "is_Dralelin")
            },
            {
                "view_VtsKasse", 
                new Berechtigung("Kasse", 
                    "Erlaubt die Anzeige der Kasse.", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// Both rights sit directly under is_Dralelin. create_tesUser is not a child of use_tes.
    /// </summary>
    public static class Elvinex
    {
        /// <summary>
        /// Key casing differs between the two: use_tes is all lower case, while create_tesUser
        /// capitalises User.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "use_tes", 
                new Berechtigung(
                    "TES-Abfragen", 
                    "Erlaubt die Anforderung von TES Daten", 
                    "is_Dralelin")
            },
            {
                "create_tesUser", 
                new Berechtigung(
                    "TES-User-Erstellung", 
                    "Erlaubt das Erstellen und Ändern von TES-Usern.", 
                    "is_Dralelin")
            },
        };
    }

    /// <summary>
    /// Every entry is a direct child of the DralelinWeb right from the DralelinWeb group, with no
    /// deeper nesting.
    /// </summary>
    public static class Telvilia
    {
        /// <summary>
        /// Every key is view_Telvilia plus a screen name. Pairs such as view_TelviliaBenutzer and
        /// view_TelviliaBenutzerMandant are siblings, not parent and child, even though one key
        /// extends the other.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_TelviliaBenutzer", 
                new Berechtigung("Telvilia Benutzer", 
                    "Erlaubt den Zugriff auf die TELVILIA Benutzer Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaBenutzerMandant", 
                new Berechtigung("Telvilia Benutzer Mandant", 
                    "Erlaubt den Zugriff auf die TELVILIA Benutzermandant Benutzeroberfläche.",
                    "DralelinWeb")
            },
            {
                "view_TelviliaDienstplan", 
                new Berechtigung("Telvilia Dienstplan", 
                    "Erlaubt den Zugriff auf die TELVILIA Dienstplan Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaDienstplanMandant", 
                new Berechtigung("Telvilia Dienstplan Mandant", 
                    "Erlaubt den Zugriff auf die TELVILIA Dienstplan Mandant Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaErhebung", 
                new Berechtigung("Telvilia Erhebung", 
                    "Erlaubt den Zugriff auf die TELVILIA Erhebung Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaErhebungExporte", 
                new Berechtigung("Telvilia Erhebung Exporte",
                    "Erlaubt den Zugriff auf die TELVILIA Erhebung Exporte Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaExportDownload", 
                new Berechtigung("Telvilia ExportDownload", 
                    "Erlaubt den Zugriff auf die TELVILIA ExportDownload Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaFavoritenliste", 
                new Berechtigung("Telvilia Favoritenliste",
                    "Erlaubt den Zugriff auf die TELVILIA Favoritenliste Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaMandanten", 
                new Berechtigung("Telvilia Mandanten", 
                    "Erlaubt den Zugriff auf die TELVILIA Mandanten Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaMobileTerminals", 
                new Berechtigung("Telvilia Mobile Terminal",
                    "Erlaubt den Zugriff auf die TELVILIA Mobile Terminals Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaMobileTerminalsStatus", 
                new Berechtigung("Telvilia Mobile Terminal Status",
                    "Erlaubt den Zugriff auf die TELVILIA Mobile Terminals Status Benutzeroberfläche.",
                    "DralelinWeb")
            },
            {
                "view_TelviliaStammdaten", 
                new Berechtigung("Telvilia Stammdaten", 
                    "Erlaubt den Zugriff auf die TELVILIA Stammdaten Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaVerbundtarife", 
                new Berechtigung("Telvilia Verbundtarife", 
                    "Erlaubt den Zugriff auf die TELVILIA Verbundtarife Benutzeroberfläche.", 
                    "DralelinWeb")
            },
            {
                "view_TelviliaSonstigeListe", 
                new Berechtigung("Telvilia Sonstige Liste", 
                    "Erlaubt den Zugriff auf die TELVILIA Sonstige Liste.", 
                    "DralelinWeb")
            },
        };
    }

    /// <summary>
    /// Every entry is a direct child of is_Dralelin and has an empty description, so the display name
    /// is the only text these rights carry. These rights hang from is_Dralelin, whereas the Telvilia
    /// group hangs from DralelinWeb. The Erheber_ keys start with a capital letter while the rest are
    /// lower case, and lookups must keep that casing.
    /// </summary>
    public static class TelviliaEH
    {
        /// <summary>
        /// Keys follow a subject_action pattern. Most subjects have create, delete and edit, the
        /// account subjects add passwordreset, and a few stand alone, such as favoriten_edit and
        /// tarife_import. Because every entry names is_Dralelin, no entry here is the parent of
        /// another; for example, erhebungadmin_edit is not below erhebungadmin_create.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            { "hgs_access", new Berechtigung("Zugriff Hintergrundsystem", string.Empty, "is_Dralelin") },
            { "hgsmtprotokoll_access", new Berechtigung("Hintergrundssystem Mt- Protokoll zugriff", string.Empty, "is_Dralelin") },
            { "erhebungadmin_passwordreset", new Berechtigung("Erhebungs Administrator passwort ändern", string.Empty, "is_Dralelin") },
            { "tarife_create", new Berechtigung("Tarif erstellen", string.Empty, "is_Dralelin") },
            { "tarife_delete", new Berechtigung("Tarif löschen", string.Empty, "is_Dralelin") },
            { "tarife_edit", new Berechtigung("Tarif bearbeiten", string.Empty, "is_Dralelin") },
            { "tarife_import", new Berechtigung("Tarif importieren", string.Empty, "is_Dralelin") },
            { "dienstplan_import", new Berechtigung("Dienstplan importieren", string.Empty, "is_Dralelin") },
            { "dienstplan_view", new Berechtigung("Dienstplan Ansehen", string.Empty, "is_Dralelin") },
            { "Erheber_create", new Berechtigung("Erheber erstellen", string.Empty, "is_Dralelin") },
            { "Erheber_delete", new Berechtigung("Erheber löschen", string.Empty, "is_Dralelin") },
            { "Erheber_edit", new Berechtigung("Erheber bearbeiten", string.Empty, "is_Dralelin") },
            { "Erheber_passwordreset", new Berechtigung("Erheber passwort ändern", string.Empty, "is_Dralelin") },
            { "Erheber_editstatus", new Berechtigung("Erheber aktivieren/deaktivieren", string.Empty, "is_Dralelin") },
            { "erhebungadmin_create", new Berechtigung("Erhebungs Administrator erstellen", string.Empty, "is_Dralelin") },
            { "erhebungadmin_delete", new Berechtigung("Erhebungs Administrator löschen", string.Empty, "is_Dralelin") },
            { "erhebungadmin_edit", new Berechtigung("Erhebungs Administrator bearbeiten", string.Empty, "is_Dralelin") },
            { "erhebunglesend_create", new Berechtigung("ErhebungLesend erstellen", string.Empty, "is_Dralelin") },
            { "erhebunglesend_delete", new Berechtigung("ErhebungLesend löschen", string.Empty, "is_Dralelin") },
            { "erhebunglesend_edit", new Berechtigung("ErhebungLesend bearbeiten", string.Empty, "is_Dralelin") },
            { "erhebunglesend_passwordreset", new Berechtigung("ErhebungLesend passwort ändern", string.Empty, "is_Dralelin") },
            { "telvilia_create", new Berechtigung("Telvilia erstellen", string.Empty, "is_Dralelin") },
            { "telvilia_delete", new Berechtigung("Telvilia löschen", string.Empty, "is_Dralelin") },
            { "telvilia_edit", new Berechtigung("Telvilia bearbeiten", string.Empty, "is_Dralelin") },
            { "telvilia_passwordreset", new Berechtigung("Telvilia passwort ändern", string.Empty, "is_Dralelin") },
            { "vrradmin_create", new Berechtigung("Telvilia Admin erstellen", string.Empty, "is_Dralelin") },
            { "vrradmin_delete", new Berechtigung("Telvilia Admin löschen", string.Empty, "is_Dralelin") },
            { "vrradmin_edit", new Berechtigung("Telvilia Admin bearbeiten", string.Empty, "is_Dralelin") },
            { "vrradmin_passwordreset", new Berechtigung("Telvilia Admin- passwort ändern", string.Empty, "is_Dralelin") },
            { "vrrdienstplan_create", new Berechtigung("Telvilia Dienstplan erstellen", string.Empty, "is_Dralelin") },
            { "vrrdienstplan_delete", new Berechtigung("Telvilia Dienstplan löschen", string.Empty, "is_Dralelin") },
            { "vrrdienstplan_edit", new Berechtigung("Telvilia Dienstplan bearbeiten", string.Empty, "is_Dralelin") },
            { "vrrdienstplan_passwordreset", new Berechtigung("Telvilia Dienstplan passwort ändern", string.Empty, "is_Dralelin") },
            { "favoriten_edit", new Berechtigung("Favoriten bearbeiten", string.Empty, "is_Dralelin") },
            { "mandanten_create", new Berechtigung("Mandant erstellen", string.Empty, "is_Dralelin") },
            { "mandanten_delete", new Berechtigung("Mandant löschen", string.Empty, "is_Dralelin") },
            { "mandanten_edit", new Berechtigung("Mandant bearbeiten", string.Empty, "is_Dralelin") },
            { "erhebungsdatensatz_markdeleted", new Berechtigung("Erhebungsdatensatz als gelöscht markieren", string.Empty, "is_Dralelin") },
            { "erhebungsdatensatz_view", new Berechtigung("Erhebungsdatensatz ansehen", string.Empty, "is_Dralelin") },
        };
    }

    /// <summary>
    /// Wiedervorlagen module rights: one root and two children.
    /// </summary>
    public static class Wiedervorlagen
    {
        /// <summary>
        /// show_uebersicht uses a show_ prefix found nowhere else in this file, and
        /// write_neuewiedervorlage is all lower case after write_. Both hang directly from
        /// view_Wiedervorlagen.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Wiedervorlagen", 
                new Berechtigung("Wiedervorlagen", 
                    "Erlaubt den Zugriff auf das Wiedervorlagen Modul.", 
                    "is_Dralelin")
            },
            {
                "show_uebersicht", 
                new Berechtigung("Übersicht Wiedervorlagen", 
                    "Erlaubt die Anzeige aller Wiedervorlangen.", 
                    "view_Wiedervorlagen")
            },
            {
                "write_neuewiedervorlage", 
                new Berechtigung("Wiedervorlagen anlegen", 
                    "Erlaubt das Erstellen neuer Wiedervorlangen.", 
                    "view_Wiedervorlagen")
            },
        };
    }

    /// <summary>
    /// This group draws on three parents from elsewhere. authenticateMt hangs from is_App in the
    /// nested MobileApp group. The module rights hang from is_Dralelin. The report rights hang from
    /// view_BerichtIn the Bericht group. The Erlagscheine and Ersatzfahrscheine subtrees reuse the
    /// same display names, so only their keys tell them apart. The report subtrees run three levels
    /// deep: for example, export_LinienAbfrage sits under view_BerichtLinienAbfrage, then
    /// view_Bericht, then is_Dralelin. "view_Map-Module" contains a hyphen, and view_Map,
    /// view_Map_Dienstverwaltung and view_Map_Teamsverwaltung hang from it.
    /// </summary>
    public static class ElraDex
    {
        /// <summary>
        /// Besides view_, keys here use the edit_, assign_, create_, print_ and export_ prefixes.
        /// Four of the eight report rights have leaves in threes (view_, print_ and export_ of one
        /// report name), each under the matching view_Bericht key; for example,
        /// print_GebuehrenAbfrage sits under view_BerichtGebuehrenAbfrage. view_ErlagscheineExport
        /// has no counterpart under view_Ersatzfahrscheine, so the two subtrees hold five and four
        /// children.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "authenticateMt",
                new Berechtigung(
                    "Anmeldung des Mobilen Terminals",
                    "Erlaubt die Anmeldung mit einem Mt Client",
                    "is_App")
            },
            {
                "view_WlStammdaten", 
                new Berechtigung("Stammdaten",
                    "Erlaubt die Anzeige der Stammdaten", 
                    "is_Dralelin")
            },
            {
                "view_Erlagscheine", 
                new Berechtigung("Erlagscheinverwaltung",
                    "Erlaubt die Verwaltung der Erlagscheine", 
                    "is_Dralelin")
            },
            {
                "view_ErlagscheineRueckfuehrung", 
                new Berechtigung("Rückführung",
                    "Erlaubt die Rückführung von Erlagscheinpaketen", 
                    "view_Erlagscheine")
            },
            {
                "edit_ErlagscheinePakete", 
                new Berechtigung("Pakete Erstellen",
                    "Erlaubt das Erstellen von Erlagscheinpaketen", 
                    "view_Erlagscheine")
            },
            {
                "view_ErlagscheineZuweisung", 
                new Berechtigung("Pakete Zuweisen",
                    "Erlaubt das Zuweisen von Erlagschein-Paketen", 
                    "view_Erlagscheine")
            },
            {
                "view_ErlagscheineExport", 
                new Berechtigung("Export",
                    "Erlaubt das Zurücksetzen von Exporten", 
                    "view_Erlagscheine")
            },
            {
                "view_ErlagscheineAusbuchung", 
                new Berechtigung(
                    "Erlagscheine Ausbuchen",
                    "Erlaubt das Ausbuchen von Erlagscheinen",
                    "view_Erlagscheine")
            },
            {
                "view_Ersatzfahrscheine", 
                new Berechtigung("Ersatzfahrscheinverwaltung",
                    "Erlaubt die Verwaltung der Ersatzfahrscheinen", 
                    "is_Dralelin")
            },
            {
                "view_ErsatzfahrscheineRueckfuehrung", 
                new Berechtigung("Rückführung",
                    "Erlaubt die Rückführung von Ersatzfahrscheinpaketen", 
                    "view_Ersatzfahrscheine")
            },
            {
                "edit_ErsatzfahrscheinePakete", 
                new Berechtigung("Pakete Erstellen",
                    "Erlaubt das Erstellen von Ersatzfahrscheinpaketen", 
                    "view_Ersatzfahrscheine")
            },
            {
                "view_ErsatzfahrscheineZuweisung", 
                new Berechtigung("Pakete Zuweisen",
                    "Erlaubt das Zuweisen von Ersatzfahrschein-Paketen", 
                    "view_Ersatzfahrscheine")
            },
            {
                "view_ErsatzfahrscheineAusbuchung", 
                new Berechtigung(
                    "Ersatzfahrscheine Ausbuchen",
                    "Erlaubt das Ausbuchen von Ersatzfahrscheinen",
                    "view_Ersatzfahrscheine")
            },
            {
                "view_Auftragsmodul", 
                new Berechtigung("Auftragsverwaltung",
                    "Erlaubt die Anzeige des Auftragsmoduls", 
                    "is_Dralelin")
            },
            {
                "assign_Auftrag", 
                new Berechtigung("Aufträge zuweisen",
                    "Erlaubt die Zuweisung und Erstellung von Aufträgen", 
                    "view_Auftragsmodul")
            },
            {
                "view_allTaetigkeiten", 
                new Berechtigung("Alle Tätigkeiten anzeigen",
                    "Erlaubt die Ansicht aller Tätigkeiten", 
                    "view_Auftragsmodul")
            },
            {
                "view_todayAndFuture", 
                new Berechtigung(
                    "Alle Tätigkeiten des heutigen Tages und der Zukunft anzeigen.",
                    "Erlaubt die Ansicht aller Tätigkeiten", 
                    "view_Auftragsmodul")
            },
            {
                "edit_Taetigkeiten", 
                new Berechtigung(
                    "Bereits durchgeführte Tätigkeiten editieren.",
                    "Erlaubt die Ansicht aller Tätigkeiten", 
                    "view_Auftragsmodul")
            },
            {
                "view_AusruestungsVerwaltung", 
                new Berechtigung("Ausrüstungsverwaltung",
                    "Erlaubt die Anzeige der Ausrüstungsverwaltung.", 
                    "is_Dralelin")
            },
            {
                "view_WlKassabuch", 
                new Berechtigung("Kassabuch",
                    "Erlaubt die Anzeige des Kassabuchs", 
                    "is_Dralelin")
            },
            {
                "view_WlTagesBericht", 
                new Berechtigung("Tagesbericht Lesen",
                    "Erlaubt das Lesen des Tagesberichts.", 
                    "view_WlKassabuch")
            },
            {
                "create_WlTagesBericht", 
                new Berechtigung("Tagesbericht Erstellen",
                    "Erlaubt die Erstellung des Tagesberichts.", 
                    "view_WlKassabuch")
            },
            {
                "print_WlTagesBericht", 
                new Berechtigung("Tagesbericht Drucken",
                    "Erlaubt das Drucken des Tagesberichts.", 
                    "view_WlKassabuch")
            },
            {
                "view_VerfuegbarkeitsDarstellung", 
                new Berechtigung("Verfügbarkeitsdarstellung",
                    "Erlaubt das Anzeigen der Verfügbarkeitsdarstellung",
                    "is_Dralelin")
            },
            {
                "view_TagVerwaltung", 
                new Berechtigung("Tagverwaltung - Ansicht",
                    "Erlaubt das Anzeigen der Tagverwaltung", 
                    "view_VerfuegbarkeitsDarstellung")
            },
            {
                "view_VdGruppenverwaltung", 
                new Berechtigung("Gruppenverwaltung",
                    "Erlaubt das Anzeigen der Gruppenverwaltung", 
                    "view_VerfuegbarkeitsDarstellung")
            },
            {
                "view_Map-Module", 
                new Berechtigung("Standortverwaltung-Karte",
                    "Erlaubt das Anzeigen der Map", 
                    "is_Dralelin")
            },
            {
                "view_Map", 
                new Berechtigung("Karte",
                    "Erlaubt das Anzeigen der Karte", 
                    "view_Map-Module")
            },
            {
                "view_Map_Dienstverwaltung", 
                new Berechtigung("Dienstverwaltung",
                    "Erlaubt das Anzeigen der Dienstverwaltung", 
                    "view_Map-Module")
            },
            {
                "view_Map_Teamsverwaltung", 
                new Berechtigung("Teams",
                    "Erlaubt das Anzeigen der Teams", 
                    "view_Map-Module")
            },
            {
                "view_TaetigkeitenVerwaltung", 
                new Berechtigung("Tätigkeiten Verwaltung",
                    "Erlaubt das Erstellen von Tätigkeiten", 
                    "is_Dralelin")
            },
            {
                "view_TaetigkeitenEditor", 
                new Berechtigung("Tätigkeiten-Editor",
                    "Erlaubt die Anzeige des Tätigkeiten-Editors.",
                    "view_TaetigkeitenVerwaltung")
            },
            {
                "view_TaetigkeitenPaketEditor", 
                new Berechtigung("Tätigkeitenpaket-Editor",
                    "Erlaubt die Anzeige des Tätigkeitenpaket-Editors",
                    "view_TaetigkeitenVerwaltung")
            },
            {
                "view_BerichtGebuehrenAbfrage", 
                new Berechtigung("Bericht- Gebührenabfrage",
                    "Erlaubt das Anzeigen der Einzelgebührabfragen.", 
                    "view_Bericht")
            },
            {
                "view_BerichtLinienAbfrage", 
                new Berechtigung("Bericht- Linienabfrage",
                    "Erlaubt das Anzeigen der Linienabfragen.", 
                    "view_Bericht")
            },
            {
                "view_BerichtTagesmeldungVollstaendig", 
                new Berechtigung("Bericht- Tagesmeldung Vollständig",
                    "Erlaubt das Anzeigen der vollständigen Tagesmeldung.", 
                    "view_Bericht")
            },
            {
                "view_BerichtAusgestellteMehrgebuehren", 
                new Berechtigung(
                    "Bericht- Ausgestellte Mehrgebuehren",
                    "Erlaub die Anzeige der Ausgestellten Mehrgebühren",
                    "view_Bericht")
            },
            {
                "view_BerichtWissensCheckMenu", 
                new Berechtigung("Bericht- WissensCheck",
                    "Erlaubt die Anzeige des WissensChecks", 
                    "view_Bericht")
            },
            {
                "view_BerichtDurchgefuehrteTaetigkeiten", 
                new Berechtigung("Bericht- Durchgeführte Tätigkeiten",
                    "Erlaubt die Anzeige der Durchgeführten Tätigkeiten", 
                    "view_Bericht")
            },
            {
                "view_BerichtKOZulage", 
                new Berechtigung("Bericht- KO Zulage",
                    "Erlaubt die Anzeige der KO Zulage", 
                    "view_Bericht")
            },
            {
                "view_TaetigkeitenDetailauswertung", 
                new Berechtigung(
                    "Bericht-Tätigkeiten-Detailauswertung",
                    "Erlaubt die Anzeige des Täetigkeiten-Detailauswertung-Berichtmoduls.",
                    "view_Bericht")
            },
            {
                "view_GebuehrenAbfrage", 
                new Berechtigung("Gebührenabfrage Lesen",
                    "Erlaubt das Lesen der Gebührenabfrage.", 
                    "view_BerichtGebuehrenAbfrage")
            },
            {
                "print_GebuehrenAbfrage", 
                new Berechtigung("Gebührenabfrage Drucken",
                    "Erlaubt das Drucken der Gebührenabfrage.", 
                    "view_BerichtGebuehrenAbfrage")
            },
            {
                "export_GebuehrenAbfrage", 
                new Berechtigung("Gebührenabfrage Export",
                    "Erlaubt das Exportieren der Gebührenabfrage.",
                    "view_BerichtGebuehrenAbfrage")
            },
            {
                "view_LinienAbfrage", 
                new Berechtigung("Linienabfrage Lesen",
                    "Erlaubt das Lesen der Linienabfrage.", 
                    "view_BerichtLinienAbfrage")
            },
            {
                "print_LinienAbfrage", 
                new Berechtigung("Linienabfrage Drucken",
                    "Erlaubt das Drucken der Linienabfrage.", 
                    "view_BerichtLinienAbfrage")
            },
            {
                "export_LinienAbfrage", 
                new Berechtigung("Linienabfrage Export",
                    "Erlaubt das Exportieren der Linienabfrage.", 
                    "view_BerichtLinienAbfrage")
            },
            {
                "view_TagesmeldungVollstaendig", 
                new Berechtigung("Tagesmeldung Vollständig Lesen",
                    "Erlaubt das Lesen der vollständigen Tagesmeldung.", 
                    "view_BerichtTagesmeldungVollstaendig")
            },
            {
                "print_TagesmeldungVollstaendig", 
                new Berechtigung("Tagesmeldung Vollständig Drucken",
                    "Erlaubt das Drucken der vollständigen Tagesmeldung.", 
                    "view_BerichtTagesmeldungVollstaendig")
            },
            {
                "export_TagesmeldungVollstaendig", 
                new Berechtigung("Tagesmeldung Vollständig Export",
                    "Erlaubt das Exportieren der vollständigen Tagesmeldung.", 
                    "view_BerichtTagesmeldungVollstaendig")
            },
            {
                "view_AusgestellteMehrgebuehren", 
                new Berechtigung("Ausgestellte Mehrgebühren Lesen",
                    "Erlaubt das Lesen der Ausgestellten Mehrgebühren", 
                    "view_BerichtAusgestellteMehrgebuehren")
            },
            {
                "print_AusgestellteMehrgebuehren", 
                new Berechtigung("Ausgestellte Mehrgebühren Drucken",
                    "Erlaubt das Drucken der Ausgestellten Mehrgebühren", 
                    "view_BerichtAusgestellteMehrgebuehren")
            },
            {
                "export_AusgestellteMehrgebuehren", 
                new Berechtigung("Ausgestellte Mehrgebühren Export",
                    "Erlaubt das Exportieren der Ausgestellten Mehrgebühren", 
                    "view_BerichtAusgestellteMehrgebuehren")
            },
        };

        /// <summary>
        /// The app rights form a self-contained tree. is_App is declared here with
        /// CreateBasisBerechtigung, and every other entry here reaches it without leaving this
        /// dictionary.
        /// </summary>
        public static class MobileApp
        {
            /// <summary>
            /// The tree is three levels deep in two places. App_start_NfcDienstAllowed and
            /// App_start_NfcDienstRequired sit under App_start_WlDienst, and four rights sit under
            /// App_start_WlKontrolle, which both sit under is_App. Key prefixes vary between App_,
            /// MT_ and attach_, so the prefix does not tell which tree a key belongs to; membership
            /// in this dictionary does.
            /// </summary>
            public static readonly Dictionary<string, Berechtigung> Mapping = new()
            {
                {
                    "is_App",
                    Berechtigung.CreateBasisBerechtigung("App", "Basisberechtigung für App.")
                },
                {
                    "App_start_WlTaetigkeit", 
                    new Berechtigung("Starten einer Tätigkeit", 
                        "Erlaubt das starten einer Tätigkeit in der App.",
                        "is_App")
                },
                {
                    "App_start_WlDienst", 
                    new Berechtigung("Starten der Dienstplanübersicht & Dienstanmeldung",
                        "Erlaubt das starten der Dienstplanübersicht und die Dienstanmeldung.",
                        "is_App")
                },
                {
                    "App_start_NfcDienstAllowed", 
                    new Berechtigung("NFC-Dienstanmeldung erlaubt",
                        "Erlaubt die Dienstanmeldung über einen NFC-Standort.",
                        "App_start_WlDienst")
                },
                {
                    "App_start_NfcDienstRequired", 
                    new Berechtigung("NFC-Dienstanmeldung erforderlich",
                        "Anmeldung mit NFC-Standort ist erforderlich",
                        "App_start_WlDienst")
                },
                {
                    "App_start_WlKontrolle", 
                    new Berechtigung("Starten der MT-Kontrolle",
                        "Erlaubt das starten der Kontrolle in der App.",
                        "is_App")
                },
                {
                    "App_start_WlMehrgebuehr", 
                    new Berechtigung("Starten der Mt Mehrgebührerfassung",
                        "Erlaubt das starten der Mehrgebührerfassung in der App.",
                        "App_start_WlKontrolle")
                },
                {
                    "App_start_WlErsatzfahrschein", 
                    new Berechtigung(
                        "Starten der MT-Ersatzfahrscheinerfassung",
                        "Erlaubt das starten der Ersatzfahrscheinerfassung in der App.",
                        "App_start_WlKontrolle")
                },
                {
                    "App_KartenzahlungAllowed", 
                    new Berechtigung("Kartenzahlung",
                        "Erlaubt das Durchführen einer Kartenzahlung in der App.",
                        "App_start_WlKontrolle")
                },
                {
                    "App_start_WlJahreskartensuche", 
                    new Berechtigung("Jahreskartensuche",
                        "Erlaubt das Durchführen einer Kartenzahlung in der App.",
                        "App_start_WlKontrolle")
                },
                {
                    "App_can_JoinTeam", 
                    new Berechtigung("Teams aktiv",
                        "Erlaubt es an der Teamsverwaltung teilzunehmen",
                        "is_App")
                },
                {
                    "attach_NFCTag", 
                    new Berechtigung("NFC-Tag anbringen",
                        "Erlaubt das Anbringen eines NFC-Tag´s", 
                        "is_App")
                },
                {
                    "MT_start_WlKnowledgeBase", 
                    new Berechtigung("Starten der MT-Dokumente",
                        "Erlaubt die Anzeige der Dokumente in der App", 
                        "is_App")
                },
                {
                    "MT_start_WlWissensCheck", 
                    new Berechtigung(
                        "Starten des MT-Wissenscheck",
                        "Erlaubt das starten des Wissenscheck in der App.",
                        "is_App")
                },
            };
        }
    }

    /// <summary>
    /// Payment module rights: one module right and two SEPA write rights.
    /// </summary>
    public static class Zahlung
    {

        /// <summary>
        /// Both write keys hang from view_Zahlung. Their casing differs, lower-case gutschrift in
        /// write_sepagutschrift against capital Import in write_sepaImport, and lookups must match
        /// each as written.
        /// </summary>
        public static readonly Dictionary<string, Berechtigung> Mapping = new()
        {
            {
                "view_Zahlung", 
                new Berechtigung(
                    "Zahlung",
                    "Erlaubt den Zugriff auf das Zahlung Modul.", 
                    "is_Dralelin")
            },
            {
                "write_sepagutschrift", 
                new Berechtigung(
                    "Gutschriftschreibzugriff",
                    "Erlaubt Erstellung von SEPA Gutschrift-Dateien.", 
                    "view_Zahlung")
            },
            {
                "write_sepaImport", 
                new Berechtigung(
                    "Sepaimport",
                    "Erlaubt das Importieren und Veararbeiten von Sepadateien",
                    "view_Zahlung")
            },
        };
    }
}
