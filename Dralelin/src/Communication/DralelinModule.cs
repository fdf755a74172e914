/*
 * Numbers the program's modules as int values of one enum. Some members are pinned explicitly, and
 * each of the others takes the value of the member declared just before it plus one. Because of
 * that rule, source order decides the values rather than numeric order. Pins declared out of
 * sequence, such as Tes = 81, WlDienstverwaltung = 284 and NavisonHauptBuchExport = 150, restart
 * the count for the members that follow them. Some members carry Briraria's EnumCodeLongText
 * attribute with a short code and a long text. Values run from 1 to 451 with gaps, and no two
 * members share a number.
 */
using Briraria;

namespace Dralelin.Communication
{
    /// <summary>
    ///     This enum contains all modules of dralelin. Each module has its own integer value.
    /// </summary>
    public enum DralelinModule
    {
        /// <summary>
        /// None is pinned to 1 and AccessManagement to 2, so no member has the value 0.
        /// default(DralelinModule), or an unset field of this type, is 0 and matches no name.
        /// </summary>
        [EnumCodeLongText("", "")]
        None = 1,

        /// <summary>
        ///     <para>Client-Zugriffsrechte</para>
        /// </summary>
        AccessManagement = 2,

        /// <summary>
        ///     <para>MT Accounts</para>
        /// </summary>
        MTAccountManagement,

        /// <summary>
        ///     <para>Benutzer-Kontenverwtaltung</para>
        /// </summary>
        AccountManagement,

        /// <summary>
        ///     <para>Anmeldung</para>
        /// </summary>
        Authentication,

        /// <summary>
        ///     <para>Client-Berechtigungen</para>
        /// </summary>
        Permission,

        /// <summary>
        ///     <para>Periodische Datenänderung</para>
        /// </summary>
        Delta,

        /// <summary>
        ///     <para>IONStatus</para>
        /// </summary>
        IONStatus,

        /// <summary>
        ///     <para>Taxi</para>
        /// </summary>
        Taxi,

        /// <summary>
        ///     <para>Fahrausweisprüfer</para>
        /// </summary>
        FahrausweisPruefer,
        /// <summary>
        /// Counting from AccessManagement = 2 gives Taxi 9, FahrausweisPruefer 10 and
        /// DokumentenVerwaltung 11. Adding or removing a member anywhere between AccessManagement
        /// and here shifts this member and every unpinned member after it, up to VTS = 33.
        /// </summary>
        DokumentenVerwaltung,

        /// <summary>
        ///     <para>Berichtversand</para>
        /// </summary>
        [EnumCodeLongText("BV", "Bericht Versand")]
        BerichtVersand,

        /// <summary>
        /// Abo is BerichtVersand 12 plus one, so 13. The attribute does not change the counted
        /// value, so members with and without an attribute are numbered the same way.
        /// </summary>
        [EnumCodeLongText("A", "ABO")]
        Abo,

        AboDokument,

        [EnumCodeLongText("PT", "Papierticket")]
        VtsPapierTicket,
        /// <summary>
        /// AboErsatzkarte follows VtsPapierTicket 15 as 16, and the run continues one by one to
        /// AboSchuelerImport 28.
        /// </summary>
        AboErsatzkarte,
        AboGeschaeftspartner,
        VtsKuendigung,
        AboVtsNutzermedium,
        AboOffeneAuftraege,
        AboProdukt,
        AboProduktTausch,
        AboSperrAuftrag,
        VtsStammdaten,
        AboVertrag,
        AboWhitelist,
        AboErweiterteSuche,
        AboSchuelerImport,

        /// <summary>
        /// Ebe is 29. EbeStammdaten 30 and EbeUnverarbeiteteEbeVorfaelle 31 close the run, and the
        /// pin on VTS leaves 32 unused.
        /// </summary>
        [EnumCodeLongText("E", "EBE")]
        Ebe,
        EbeStammdaten,
        EbeUnverarbeiteteEbeVorfaelle,
        /// <summary>
        /// VTS = 33 fixes this block, so insertions above it no longer move it. From here counting
        /// gives VTSGeschaeftspartner 34 up to StammdatenSortierung 65. Only 32 is free below the
        /// pin: one member inserted above fills it, but a second would also be counted to 33, the
        /// same value as VTS.
        /// </summary>
        [EnumCodeLongText("VTS", "Vertriebssystem")]
        VTS = 33,
        VTSGeschaeftspartner,
        VTSDokument,
        VTSKonto,
        VTSZahlungsDaten,
        VTSZahlungsPlan,
        VTSRechnung,
        FinanzwesenKontoAuszug,
        VTSProduktPreis,
        VTSVertragsProdukt,

        /// <summary>
        /// VTSKunde is VTS 33 plus ten steps, so 43. That puts Druck at 44, DokumentenArchiv at 46
        /// and DralelinProtokoll at 49.
        /// </summary>
        [EnumCodeLongText("K", "Kundenverwaltung")]
        VTSKunde,

        [EnumCodeLongText("D", "Druck")]
        Druck,
        DruckTemplate,

        [EnumCodeLongText("DA", "Dokumenten Archiv")]
        DokumentenArchiv,

        [EnumCodeLongText("EV", "Email Vorlage")]
        EmailVorlagen,
        EmailVerteilergruppen,
        [EnumCodeLongText("PK", "Dralelin Protokoll")]
        DralelinProtokoll,
        DralelinInformation,
        Benutzer,
        BenutzerTELVILIA,
        ErhebungDienstplan,
        ErheberLogin,
        Dienstplan,
        DralelinStamm,
        Tarif,
        [EnumCodeLongText("SEE", "SeenTarif")]
        SeenTarif,
        PrintLayout,
        ProduktGruppenModul,
        BenutzerMandant,
        /// <summary>
        /// SamServer is 62, SamServerAdministration 63, Stammdaten 64 and StammdatenSortierung 65.
        /// StammdatenSortierung is the last counted member before the gap at 66.
        /// </summary>
        [EnumCodeLongText("SAM", "SamServer")]
        SamServer,
        SamServerAdministration,
        [EnumCodeLongText("STAM", "Stammdaten")]
        Stammdaten,
        StammdatenSortierung,
        /// <summary>
        /// Controlling = 67 skips 66, which ErlagscheinVerwaltung takes by its own pin further
        /// down. From 67 the run reaches VertriebsAbrechnung at 77.
        /// </summary>
        Controlling = 67,
        Kassierer,
        Mandanten,
        MandantenDienstplan,
        Mobilteile,
        HastusDienstplan,
        PermissionManagement,
        Wissenscheck,
        MonitorStatus,
        [EnumCodeLongText("STAT", "Statistik")]
        Statistik,
        [EnumCodeLongText("VA", "Vertriebsabrechnung")]
        VertriebsAbrechnung,
        /// <summary>
        /// Tes = 81 starts a stretch where most members are pinned out of numeric order.
        /// TaetigkeitenEditor and Taetigkeiten come later as 78 and 79, MobileTaetigkeiten is 80,
        /// WLLoginLocation 82, MobileKontrolle 83 and WLStation 84.
        /// </summary>
        Tes = 81,

        /// <summary>
        ///     <para>Erlagscheinverwaltung</para>
        /// </summary>
        [EnumCodeLongText("ERL", "WL-Erlagschein")]
        ErlagscheinVerwaltung = 66,

        /// <summary>
        ///     <para>Ersatzfahrscheinverwaltung</para>
        /// </summary>
        [EnumCodeLongText("EFS", "WL-Ersatzfahrschein")]
        ErsatzfahrscheinVerwaltung = 109,

        /// <summary>
        ///     <para>WL-Tätigkeiten-Editor</para>
        /// </summary>
        [EnumCodeLongText("TAETED", "WL-Erlagschein")]
        TaetigkeitenEditor = 78,

        /// <summary>
        ///     <para>WL-Taetigkeiten</para>
        /// </summary>
        [EnumCodeLongText("TAET", "WL-Erlagschein")]
        Taetigkeiten,

        /// <summary>
        ///     <para>WL-Loginlocation</para>
        /// </summary>
        WLLoginLocation = 82,

        /// <summary>
        ///     <para>WL-Station</para>
        /// </summary>
        WLStation = 84,

        /// <summary>
        ///     <para>WL-Dienstplan</para>
        /// </summary>
        WlDienstplan,

        /// <summary>
        ///     <para>Dienststellenverwaltung</para>
        /// </summary>
        WLDienststellen,

        /// <summary>
        ///     <para>Personalstamm Modul</para>
        /// </summary>
        WLPersonalstammModule,

        /// <summary>
        ///     <para>Dienststellen Taetigkeiten Verwaltung Modul</para>
        /// </summary>
        WlDienststellenTaetigkeiten,

        /// <summary>
        ///     <para>Knowledgebase Kategorie</para>
        /// </summary>
        KnowledgebaseKategorie,

        /// <summary>
        ///     <para>WL-Knowledgebase</para>
        /// </summary>
        WlKnowledgebase,

        /// <summary>
        ///     <para>Diensteverwaltung</para>
        /// </summary>
        WlDienstverwaltung = 284,

        /// <summary>
        ///     <para>WL Stammdaten Mongo</para>
        /// </summary>
        WlStammdaten = 285,
        /// <summary>
        /// WlDienstBegruendung is pinned to 286, directly after WlStammdaten 285 and
        /// WlDienstverwaltung 284. Together they fill the slots between Einzahlungen 283 and
        /// CyrivoArtikel 287. The member after this one carries its own pin, Kassabuch = 91, so it
        /// does not count on to 287.
        /// </summary>
        WlDienstBegruendung=286,
        /// <summary>
        ///     <para>WL-Kassabuch</para>
        /// </summary>
        [EnumCodeLongText("WLKASSA", "WL-Kassabuch")]
        Kassabuch = 91,

        /// <summary>
        ///     <para>WLM-Kontrolle</para>
        /// </summary>
        [EnumCodeLongText("WLMKO", "WLM-Kontrolle")]
        MobileKontrolle = 83,

        /// <summary>
        ///     <para>WLM-Mobile-Kassabuch</para>
        /// </summary>
        [EnumCodeLongText("WLMKASSA", "WLM-Mobile-Kassabuch")]
        MobileKassabuch = 95,

        /// <summary>
        ///     <para>WLM-Mobile-Taetigkeiten</para>
        /// </summary>
        [EnumCodeLongText("WLMTAET", "WLM-Mobile-Taetigkeiten")]
        MobileTaetigkeiten = 80,

        /// <summary>
        ///     <para>WL-MGB</para>
        /// </summary>
        [EnumCodeLongText("WLMGB", "WL-MGB")]
        Mehrgebuehr = 106,

        /// <summary>
        ///     <para>Einzelgebühren-Report</para>
        /// </summary>
        WlEinzelGebuehrenReport = 92,

        /// <summary>
        ///     <para>Tagesmeldung-vollstaendig-Report</para>
        /// </summary>
        WlTagesMeldungVollstaendigReport,

        /// <summary>
        ///     <para>Durchgeführte Tätigkeiten-Report</para>
        /// </summary>
        WLDurchgefuehrteTaetigkeitenReport = 98,

        /// <summary>
        ///     <para>Tätigkeiten Detailauswertung</para>
        /// </summary>
        WLTaetigkeitenDetailauswertung,

        /// <summary>
        ///     <para>K.o-Stufenzulage Report</para>
        /// </summary>
        WLKOZulageReport,
        /// <summary>
        /// WlAusweisart counts on from WLKOZulageReport 100 to 101, and the run reaches
        /// WlFahrAusweis at 105. Unpinned, WlHaarfarbe would be 106, which is Mehrgebuehr's value;
        /// its pin of 108 also steps over VerkaufTransaktionen at 107.
        /// </summary>
        WlAusweisart,
        WlBeanstandungsGrund,
        WlErsatzfahrscheinVorfallgrund,
        WlErziehungsberechtigerRolle,
        WlFahrAusweis,
        WlHaarfarbe = 108,
        /// <summary>
        /// WlStandortFahrgast = 110 steps over ErsatzfahrscheinVerwaltung at 109. Counting then
        /// gives WlVerhalten 111 through WlZahlungsVorgaenge 120.
        /// </summary>
        WlStandortFahrgast = 110,
        WlVerhalten,
        WlVorfallgrund,
        WlVdKategorie,
        WlTagVerwaltung,
        WlDienststellenVdKategorien,
        WlVdGruppenVerwaltung,
        WlMtNachrichtenModule,
        WlAuftragsModule,
        WlZahldienstanbieter,
        WlZahlungsVorgaenge,

        /// <summary>
        /// Datenverarbeitung continues the same run at 121. It is followed by IdGenerator 122,
        /// PersoDru 123, BuchungsEngine 124 and ProzessBeleg 125, one below Favoritenliste = 126.
        /// </summary>
        [EnumCodeLongText("V", "Datenverarbeitung")]
        Datenverarbeitung,
        IdGenerator,

        [EnumCodeLongText("PD", "PersoDru")]
        PersoDru,

        [EnumCodeLongText("BE", "Buchungsengine")]
        BuchungsEngine,
        ProzessBeleg,

        /// <summary>
        ///     <para>Verkauf Transaktionen Modul</para>
        /// </summary>
        [EnumCodeLongText("VTRAN", "Verkauf Transaktionen")]
        VerkaufTransaktionen = 107,

        /// <summary>
        ///     <para>Favoritenliste für Shortcuts</para>
        /// </summary>
        Favoritenliste = 126,

        /// <summary>
        ///     <para>Modul für Infos beim Datenzugriff</para>
        /// </summary>
        Zugriffsprotokollierung,
        /// <summary>
        /// Datenkorrektur is 128, counted from Favoritenliste = 126 through Zugriffsprotokollierung
        /// 127. The run goes on to HgsStatus at 134.
        /// </summary>
        Datenkorrektur,

        /// <summary>
        ///     <para>Nachrichtenverwaltung für mobile Terminals</para>
        /// </summary>
        [EnumCodeLongText("MN", "MT-Nachrichten")]
        MtNachrichten,

        /// <summary>
        ///     <para>Monitor Nachrichtenverwaltung</para>
        /// </summary>
        [EnumCodeLongText("RN", "Rabbit-Nachrichten")]
        RabbitNachrichten,

        /// <summary>
        ///     <para>Secure Access Modules für mobile Terminals</para>
        /// </summary>
        [EnumCodeLongText("MS", "MT-Secure Access Modules")]
        MtSams,

        /// <summary>
        ///     <para>Wartungsmodul für mobile Terminals</para>
        /// </summary>
        [EnumCodeLongText("MW", "MT-Wartung")]
        MtWartung,
        MtInfo,

        /// <summary>
        ///     <para>Hintergrundsystem Status</para>
        /// </summary>
        [EnumCodeLongText("HGS", "Hintergrundsystem Status")]
        HgsStatus,
        /// <summary>
        /// MaterialPaketVerwaltung = 135 equals what counting from HgsStatus 134 would give.
        /// MaterialArtikelAusbuchung = 137 then leaves 136 unused, and the run ends at
        /// MaterialVerwaltungLagerVerwaltung 140, just below AppVerwaltung = 141.
        /// </summary>
        MaterialPaketVerwaltung = 135,
        MaterialArtikelAusbuchung = 137,
        MaterialVerwaltungLagerbestand,
        MaterialVerwaltungStammdaten,
        MaterialVerwaltungLagerVerwaltung,

        /// <summary>
        ///     <para>Verwaltung für Mobile Terminal App Version</para>
        /// </summary>
        [EnumCodeLongText("AV", "App Verwaltung")]
        AppVerwaltung = 141,
        /// <summary>
        /// DralelinSettings = 142, so the Jalriro reports run from 145 to 149. MtStammdaten is
        /// pinned to 151 because 150 is NavisonHauptBuchExport.
        /// </summary>
        DralelinSettings = 142,
        MobileTerminalGlobalSettings,
        MobileTerminalSpecificSettings,
        JalriroFlottenKontoauszugReport,
        JalriroFlottenKontenSaldenListeReport,
        JalriroTariflisteReport,
        JalriroTransportStatistikReport,
        JalriroTagesabrechnungReport,
        MtStammdaten = 151,
        /// <summary>
        /// Stoerung counts from MtStammdaten 151 as 152. The run ends at VeranstaltungsFahrscheine
        /// 157, leaving 158 free before Anwendungsfaelle = 159.
        /// </summary>
        Stoerung,
        NothaltVerunreinigung,
        TransaktionsIntegration,

        /// <summary>
        ///     <para>Aufgabenplaner</para>
        /// </summary>
        [EnumCodeLongText("AP", "Aufgabenplaner")]
        Aufgabenplaner,
        VkpModule,

        /// <summary>
        ///     <para>VeranstaltungsFahrscheine</para>
        /// </summary>
        [EnumCodeLongText("VF", "Veranstaltungsfahrscheine")]
        VeranstaltungsFahrscheine,
        /// <summary>
        /// From 159 counting reaches RemosAccountVerwaltung 172, ChatNachtichten 173 and Zeitleiste
        /// 175. It ends at PerdisAuftragZuteilung 183, one below the pinned Vertriebsstelle = 184.
        /// </summary>
        Anwendungsfaelle = 159,
        Idea,
        SaKategorie,
        ServiceAnfrage,
        WebStammdaten,
        WebBenutzerverwaltung,
        MtVerwaltung,
        Erhebung,
        SoftwareUpdate,
        Gdpdu,
        KassiererKonto,
        ClientState,
        LoginProtocol,
        RemosAccountVerwaltung,

        /// <summary>
        ///     <para>CHAT Nachrichten</para>
        /// </summary>
        [EnumCodeLongText("CHAT", "CHAT-Nachtichten")]
        ChatNachtichten,

        /// <summary>
        ///     <para>GIS Karte</para>
        /// </summary>
        [EnumCodeLongText("GIS", "GIS-Karte")]
        GisKarte,

        /// <summary>
        ///     <para>Zeiteitleiste</para>
        /// </summary>
        [EnumCodeLongText("ZL", "Zeitleiste")]
        Zeitleiste,
        DatenBroadcaster,
        [EnumCodeLongText("CP", "Control Panel")]
        ControlPanel,
        MitarbeiterPosition,
        PayTerminalManagement,
        PerdisDurchgefuehrterAuftrag,
        PerdisAuftrag,
        PerdisSchichtModule,
        PerdisAuftragZuteilung,
        /// <summary>
        /// 184, and DralelinServerDatenZugriff jumps to 186. The run after it reaches Produkt = 200.
        /// </summary>
        [EnumCodeLongText("VS", "Vertriebsstelle")]
        Vertriebsstelle = 184,
        DralelinServerDatenZugriff = 186,
        FileListRequest,
        FileListDownload,
        LoginState,

        /// <summary>
        ///     <para>Vk Storno Daten</para>
        /// </summary>
        VkStorno,
        /// <summary>
        /// Ereignisliste is 191. The run before it is DralelinServerDatenZugriff 186,
        /// FileListRequest 187, FileListDownload 188, LoginState 189 and VkStorno 190.
        /// </summary>
        Ereignisliste,

        BeKassiererKonto,

        [EnumCodeLongText("TSV", "DorleLia Schicht u. Verkauf")]
        VertriebsModule,

        /// <summary>
        ///     <para>Gutscheinmodul</para>
        /// </summary>
        [EnumCodeLongText("GS", "Gutschein")]
        Gutschein,
        WebApi,
        BerichtsZugriffsprotokollierung,
        AusruestungsVerwaltung,
        WlOnlineLoginModule,
        ProduktMapping,
        Produkt,
        /// <summary>
        /// Abteilung = 202 leaves 201 unused after Produkt 200. Counting then gives
        /// ProduktSortiment 203 through SEPA 208.
        /// </summary>
        Abteilung = 202,
        ProduktSortiment,

        /// <summary>
        ///     <para>Chat Protocoll</para>
        /// </summary>
        [EnumCodeLongText("CHP", "Chat Protocoll")]
        ChatProtokoll,

        /// <summary>
        ///     <para>ABO Kundenstamm</para>
        /// </summary>
        AboKunden,

        /// <summary>
        ///     <para>Offline Nachrichten</para>
        /// </summary>
        [EnumCodeLongText("ON", "Nachrichten")]
        OfflineNachrichten,
        Kontrollnachweise,

        [EnumCodeLongText("SP", "SEPA")]
        SEPA,
        /// <summary>
        /// VTSVorgangsProtokoll = 211 leaves 209 and 210 unused. The next two pins, 212 and 213,
        /// equal the counted values, so they matter only when members are inserted before them. For
        /// example, one member inserted right before MaterialverwaltungBuchung would also be
        /// counted to 212.
        /// </summary>
        VTSVorgangsProtokoll = 211,
        MaterialverwaltungBuchung = 212,
        VertriebsSystemHintergrundLaufModule = 213,
        MaterialverwaltungInventur,
        ManuelleBuchung,
        TarifStammdaten,

        /// <summary>
        ///     <para>Monitor</para>
        /// </summary>
        [EnumCodeLongText("MT", "Monitor")]
        Monitor,

        /// <summary>
        ///     <para>Verbundtarif VerbundExport</para>
        /// </summary>
        [EnumCodeLongText("VerbundExport", "VerbundExport")]
        VerbundExport,
        /// <summary>
        /// VerbundTarifpflege 219 and VerbundTarifUebersicht 220 close the run that starts at 213.
        /// ZeitErfassung = 222 leaves 221 unused, and AirportTicketModule = 223 is the last member
        /// before the block at 250.
        /// </summary>
        VerbundTarifpflege,
        VerbundTarifUebersicht,
        ZeitErfassung = 222,
        AirportTicketModule = 223,
        /// <summary>
        /// 250 starts a new block. The run goes to KvptVerwaltung = 260, and the first Cyrivo
        /// report follows at 261.
        /// </summary>
        [EnumCodeLongText("M", "Mahnwesen")]
        VTSMahnwesen = 250,
        [EnumCodeLongText("ST", "Storno")]
        Storno,
        Schicht,

        [EnumCodeLongText("SA", "Strafantragswesen")]
        VTSStrafantragswesen,
        VTSVertrag,
        EbeErweiterteSuche,
        SchichtNacherfassung,
        Ausgleich,
        EldatroSchicht,
        VTSOffeneAufgaben,
        KvptVerwaltung,
        /// <summary>
        /// Cyrivo reports take scattered fixed values. Each unpinned member is one above the
        /// member before it: AboGrossKunden = 271, Einzahlungen = 283.
        /// </summary>
        CyrivoUmsatzKassenkreiseReport = 261,
        /// <summary>
        /// CyrivoUmsatzNachKassa = 264 leaves 262 and 263 unused after
        /// CyrivoUmsatzKassenkreiseReport 261. Tagesabrechnung = 270 then leaves 265 to 269 unused.
        /// </summary>
        CyrivoUmsatzNachKassa = 264,
        Tagesabrechnung = 270,
        AboGrossKunden,
        CyrivoGutscheinUmsaetze = 272,
        CyrivoArtikelDetailliert,
        CyrivoEventAuslastung,
        /// <summary>
        /// This pin of 275 equals CyrivoEventAuslastung 274 plus one, so it changes a value only
        /// when members are inserted or removed between 272 and here.
        /// </summary>
        CyrivoGattFaehreOhneGK = 275,
        CyrivoGattungenAllgemein,
        CyrivoKombiticketsDetailliert,
        CyrivoKombiticketsListe,
        CyrivoTagesjournal,
        CyrivoUmsatzKassenVerkaeufer,
        CyrivoUmsatzNachHauptVA,
        CyrivoUmsatzNachVA,
        Einzahlungen,
        /// <summary>
        /// CyrivoArtikel = 287 resumes above the Wl members at 284 to 286. Counting gives
        /// TarifStatistikModule 294, KvpsSperrManagement 302 and CyrivoGattFaehreNurGK 303.
        /// </summary>
        CyrivoArtikel = 287,
        CyrivoUmsatzArtikel,
        CyrivoRelationenNachPax,
        CyrivoRelationenNachStrecken,
        CyrivoTagesabrechnung,
        CyrivoRelationenDetailliert,
        CyrivoUmsatzArtikelgruppeArtikel,
        TarifStatistikModule,
        CyrivoKommissionNachKunden,
        CyrivoVerkaeuferProvisionen,
        CyrivoVerkaeuferProvisionDetailliert,
        CyrivoKommissionDetailliert,
        CyrivoKundenUmsatzDetailliert,
        CyrivoKundenProvisionen,
        CyrivoUebersichtNachAbsatzkanal,
        KvpsSperrManagement,
        CyrivoGattFaehreNurGK,

        [EnumCodeLongText("VDV-KA DA", "VDV-KA Datenaustausch")]
        VdvKaDatenAustausch,
        /// <summary>
        /// KvpsTransaktionen follows VdvKaDatenAustausch 304 as 305, and the run stops at
        /// KvpsSummeAusgabetransaktionApplikation 311.
        /// </summary>
        KvpsTransaktionen,
        KvpsMacPruefung,
        KvpsVollstaendigeTransaktionen,
        KvpsBerLogSeqNummern,
        KvpsAppLogSeqNummern,
        KvpsSummeAusgabetransaktionBerechtigung,
        KvpsSummeAusgabetransaktionApplikation,
        /// <summary>
        /// Umbuchen = 329 leaves 312 to 328 unused. Counting from it reaches SapExport 336,
        /// Kundenregiezentrum 343, Kvps 355 and ErsatzkartenMassenlauf 360.
        /// </summary>
        Umbuchen = 329,
        TransportstatistikModule,
        ZahlungsfristModule,
        SeenTarifKassaConfig,
        KvpsSystemOrganisation,
        UmsatzUebersichtModule,
        VdvKaCommon,

        /// <summary>
        ///     <para>Export von Buchungsdaten für SAP CO</para>
        /// </summary>
        [EnumCodeLongText("SapExport", "SapExport")]
        SapExport,
        KvpsObjekte,
        AktiveSchicht,
        CyrivoKontingentTicket,
        TarifInfotexte,
        CyrivoVeranstaltung,
        Postverzeichnis,

        /// <summary>
        ///     <para>Import und Export von Kunden zum KV</para>
        /// </summary>
        [EnumCodeLongText("KU", "Kunde")]
        Kundenregiezentrum,

        [EnumCodeLongText("FW", "Finanzwesen")]
        Finanzwesen,

        [EnumCodeLongText("ML", "Massenlauf")]
        Massenlauf,

        [EnumCodeLongText("MM", "Massenlauf Emailversand")]
        MassenMail,
        KundenErweiterteSuche,
        OffenePostenListe,

        ArtikelSuche,

        Datentransfer,
        CyrivoCateringUebersicht,
        SperrManagement,
        KoseUeberpruefung,
        VdvKaMtImport,

        [EnumCodeLongText("KVPS", "KVPS Regiezentrum")]
        Kvps,
        DruckTextbausteine,
        [EnumCodeLongText("FaBe", "Fahrpreisbescheinigung")]
        Fahrpreisbescheinigung,
        KuendigungsVorschlag,
        MandantenTelvilia,

        [EnumCodeLongText("EML", "Ersatzkarten Massenlauf")]
        ErsatzkartenMassenlauf,
        /// <summary>
        /// BsstVeranstaltung = 362 leaves 361 unused. From here counting reaches AboOnline 386,
        /// PatrisVdvKaAdapter 397 and HauptbuchExport 400.
        /// </summary>
        BsstVeranstaltung = 362,
        DokumentEmail,
        KassenSicherungsVerordnung,
        VerbindungsMonitor,
        CrossSelling,
        DokumentStorno,
        AboStammdaten,
        SeenKunden,
        VTSWiedervorlage,
        VdvKaEfs,
        SeenTarifDatenZugriff,
        Fahrplan,
        FahrplanDatenZugriff,
        AboDashboard,
        KassenSicherungsVerordnungExport,
        MaterialVerwaltungPapierRolle,

        [EnumCodeLongText("RVS", "Cubic Regionale Vermittlungsstelle")]
        RvsCubicRegionaleVermittlungsstelle,
        LogImport,
        SystemPropertyImport,
        MtImport,
        PerdisDienst,
        DorlerixVerbundmeldung,
        BerichtUmsatzNachZahlartKassaVerkaeuferDatum,
        WebAccountManagement,

        /// <summary>
        ///     <para>Abo-Online</para>
        /// </summary>
        [EnumCodeLongText("AO", "Abo-Online")]
        AboOnline,

        /// <summary>
        ///     <para>Online-Pause</para>
        /// </summary>
        [EnumCodeLongText("APSE", "Abo-Pause")]
        AboPause,
        AboOnlineAccount,
        AboMassenProduktTausch,
        BlockUser,
        SupportTool,
        AboOnlineGutschein,
        AboOnlineApp,
        AboOnlineStammdaten,
        AboOnlineLinkStammdaten,
        AboOnlineContentStammdaten,

        /// <summary>
        ///     <para>Patris VDV-KA Adapter</para>
        /// </summary>
        [EnumCodeLongText("PatrisVdvKa", "Patris VDV-KA Adapter")]
        PatrisVdvKaAdapter,
        AboOnlineProduktStammdaten,
        PeWebService,

        [EnumCodeLongText("HBEX", "Hauptbuch-Export")]
        HauptbuchExport,

        /// <summary>
        /// 150 fills the gap between the Jalriro reports (149) and MtStammdaten (151).
        /// </summary>
        [EnumCodeLongText("NavH", "Hauptbuch-Export Navison")]
        NavisonHauptBuchExport = 150,
        /// <summary>
        /// HauptbuchExportCYRIVO = 412 and HauptbuchExportJALRIRO = 443 are pinned ahead of the
        /// runs around them. FlottenkundeEinzahlung = 401 goes back to just above HauptbuchExport
        /// 400, and counting from it ends at AboWertmarken 411, one below the CYRIVO pin.
        /// </summary>
        [EnumCodeLongText("HB", "Hauptbuch Export CYRIVO")]
        HauptbuchExportCYRIVO = 412,

        [EnumCodeLongText("SWKH", "Hauptbuch Export JALRIRO")]
        HauptbuchExportJALRIRO = 443,
        FlottenkundeEinzahlung = 401,

        Provision,

        BuchungsEngineStammdaten,

        AboOnlineFreigabe,
        FreigabeNachweisArtStammdaten,
        FreigabeVerfahrenStammdaten,
        FreigabeStufeStammdaten,
        BerichtUmsatzNachZahlartKassaVerkaeuferTicketgueltigkeit,
        AboFreigabe,

        /// <summary>
        ///     <para>Datei-Upload von Zugängen</para>
        /// </summary>
        DateiUploadZugaenge,

        [EnumCodeLongText("WM", "Wertmarken Massenlauf")]
        AboWertmarken,
        /// <summary>
        /// 413, directly after HauptbuchExportCYRIVO (412). The run reaches MaaSStammdaten = 442.
        /// </summary>
        Schichtverwaltung = 413,
        SupportToolEndpoint,
        SupportToolSettingsAccess,
        SupportToolDralelinEnpointZugriff,
        B2bApiCYRIVO,
        MassenPersonalisierung,
        AboOnlineEinstellungStammdaten,
        AboStatischeBerechtigung,
        AboOnlineAppAccount,
        Ratenvertrag,
        BerichtTransaktionen,
        VdvKaWebService,

        /// <summary>
        ///     <para>Kassenmodul von Dralelin</para>
        /// </summary>
        [EnumCodeLongText("KSA", "Dralelin Kassa")]
        KassenTarif,

        /// <summary>
        ///     <para>Abgabe Inkassotitel</para>
        /// </summary>
        InkassoAbgabe,
        /// <summary>
        /// ClientLogsAggregation is 427, after KassenTarif 425 and InkassoAbgabe 426, in the run
        /// counted from Schichtverwaltung 413.
        /// </summary>
        ClientLogsAggregation,
        BonitaetAnfragen,
        TxaTransaktionenBericht,
        BerichteStammdaten,
        SupportToolEndpointLogZugriff,
        FreigabeAblehnungsgrundStammdaten,
        VdvKaStamm,
        ZahlungsDienstleister,

        /// <summary>
        ///     <para>Zugriff auf SSO-Links des Support-Tools</para>
        /// </summary>
        SupportToolSSOEnpointZugriff,
        TxastberTxsaufbTransaktionenBericht,
        AboProduktAendern,
        UnitTest,
        MailSmtpSettings,
        WebBlacklist,
        /// <summary>
        /// EbeDashboard is 441 and MaaSStammdaten 442. 443 is held by HauptbuchExportJALRIRO, and
        /// FahrausweispruefungGesamtstatistikModule = 444 steps past it.
        /// </summary>
        EbeDashboard,

        /// <summary>
        ///     <para>MaaS-Stammdaten</para>
        /// </summary>
        MaaSStammdaten,

        /// <summary>
        ///     <para>Fahrausweisprüfung Gesamtstatistik Module</para>
        /// </summary>
        FahrausweispruefungGesamtstatistikModule = 444,

        /// <summary>
        ///     <para>Filterkontext nach/in denen gefiltert werden kann.</para>
        /// </summary>
        FilterContext,

        /// <summary>
        ///     <para>Verwaltung von Abo-Anträgen beim Online-Portal-Import</para>
        /// </summary>
        AboOnlineDokument,

        /// <summary>
        ///     <para>GPS-Art der Position</para>
        /// </summary>
        Gps,

        /// <summary>
        ///     <para>Module der App-Aufrufe: der Name ist der Pfadteil im Aufruf.</para>
        /// </summary>
        Updater,
        /// <summary>
        /// Benutzerverwaltung counts to 449 from Updater 448, and Vertriebsystem_Benutzerverwaltung
        /// follows at 450.
        /// </summary>
        Benutzerverwaltung,
        Vertriebsystem_Benutzerverwaltung,
        /// <summary>
        /// The last member is 451 and has no trailing comma, so appending a member after it needs a
        /// comma added first. An appended member would be counted to 452.
        /// </summary>
        Vertriebssystem_Abo_Online_App
    }
}
