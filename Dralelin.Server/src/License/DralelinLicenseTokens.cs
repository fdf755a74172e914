/*
 * Gathers the program's license token strings as compile-time constants, so callers refer to a
 * name instead of retyping the text. The first region lists stand-alone keys directly on the outer
 * class. Each later nested class groups one module: Token is its module key, an optional Features
 * class holds keys under it, and some classes add an Ignore, Grpc or Kassa key. Several Features
 * classes expose All, and DralelinStammdaten also exposes Default; these properties build a fresh
 * array of keys on each read and convert it to a LicenseTokenContainer. Where two constants hold
 * the same text, no string comparison can tell them apart.
 */
namespace Dralelin.License
{
    /// <summary>
    /// Alle Lizenztoken für Dralelin, mit externer Abhängigkeit
    /// Dralelin die Projekte selbst werden noch nicht ersetzt, da diese intern sind, und das Pojekt per Abhängigkeit immer dieselbe LizenzTokenList verwendet
    /// </summary>
    public static class DralelinLicenseTokens
    {
        #region OEK Tokens
        /// <summary>
        /// The keys in this region are plain constants on the outer class, with no Token or
        /// Features grouping. Renaming a constant leaves its key unchanged, but changing its value
        /// makes a different key. Because they are const, each value is compiled into every
        /// assembly that uses it, and a changed value reaches those assemblies only after they are
        /// rebuilt.
        /// </summary>
        public const string EbeAtrigaExport = "EbeAtrigaExport";
        /// <summary>
        /// The value spells RegieZentrum with a capital Z, which the constant name does not.
        /// Referring to the constant avoids typing the text with the wrong case.
        /// VertriebsstellenRegiezentrum below, and the AboRegiezentrum and EbeRegiezentrum tokens,
        /// follow the same spelling.
        /// </summary>
        public const string KundenRegiezentrum = "KundenRegieZentrum";
        public const string VertriebsstellenRegiezentrum = "VertriebsstellenRegieZentrum";
        public const string Mahnwesen = "Mahnwesen";
        public const string Strafantragswesen = "Strafantragswesen";
        public const string Inkassoabgabe = "Inkassoabgabe";
        public const string AppVerwaltung = "AppVerwaltung";
        public const string FahrplanAuskunft = "FahrplanAuskunft";
        public const string Controlling = "Controlling";
        public const string KassiererAbrechnung = "KassiererAbrechnung";
        /// <summary>
        /// This is the bare text "Statistik". Feature keys elsewhere, such as
        /// GutscheinVerwaltung.Features.Statistik and WlStatistik, use longer values, so none of
        /// them equals this key.
        /// </summary>
        public const string Statistik = "Statistik";
        public const string Verkaufsstelle = "Verkaufsstelle";
        public const string Webshop = "Webshop";
        public const string WebshopVerkaufBuchung = "WebshopVerkaufBuchung";
        public const string Fahrplan = "Fahrplan";
        public const string KassenSicherungsVerordnung = "KassenSicherungsVerordnung";
        public const string IdeaExport = "IdeaExport";
        public const string AndroidOfflineDataDisposal = "AndroidOfflineDataDisposal";
        public const string OMWebKAImport = "OMWebKAImport";
        public const string DralelinEinstellungen = "DralelinEinstellungen";
        public const string Aufgabenplaner = "Aufgabenplaner";
        public const string BenutzerEinstellungen = "BenutzerEinstellungen";
        public const string MTEinstellungen = "MTEinstellungen";
        public const string PersoDruEinstellungen = "PersoDruEinstellungen";
        public const string DralelinProtokoll = "DralelinProtokoll";
        public const string VeranstaltungsFahrscheine = "VeranstaltungsFahrscheine";
        public const string FapVerwaltung = "FapVerwaltung";
        public const string IonProtokoll = "IonProtokoll";
        public const string VdvDatenStatus = "VdvDatenStatus";
        public const string StammdatenSortierung = "StammdatenSortierung";
        public const string Kassabuch = "Kassabuch";
        public const string SchulungsVerwaltung = "SchulungsVerwaltung";
        public const string WlStammdaten = "WlStammdaten";
        public const string Dienstplaene = "Dienstplaene";
        public const string Gefaehrdungsraster = "Gefaehrdungsraster";
        public const string ErlagscheinVerwaltung = "ErlagscheinVerwaltung";
        public const string ErsatzfahrscheinVerwaltung = "ErsatzfahrscheinVerwaltung";
        public const string TaetigkeitenEditor = "TaetigkeitenEditor";
        public const string TaetigkeitenPaketEditor = "TaetigkeitenPaketEditor";
        public const string Wissenbasis = "Wissenbasis";
        public const string WlStatistik = "WlStatistik";
        public const string Wissenscheck = "Wissenscheck";
        public const string TaxiModul = "TaxiModul";
        public const string HistoryModul = "HistoryModul";
        public const string DatenkorrekturModul = "DatenkorrekturModul";
        public const string MtNachrichten = "MtNachrichten";
        public const string ChatNachrichten = "ChatNachrichten";
        public const string ChatProtokoll = "ChatProtokoll";
        public const string PayTerminalManagement = "PayTerminalManagement";
        /// <summary>
        /// This holds "MtNachrichten", the value of MtNachrichten four lines up, so the two
        /// constants are one key and a check written with either matches text produced by the
        /// other.
        /// </summary>
        public const string MtNachricht = "MtNachrichten";
        public const string Formulare = "Formulare";
        public const string Vkp = "Vkp";
        /// <summary>
        /// The value contains a hyphen, "GIS-Karte", which the constant name lacks. Text built from
        /// the constant name would not match it, so use the constant.
        /// </summary>
        public const string GISKarte = "GIS-Karte";
        public const string Zeitleiste = "Zeitleiste";
        public const string ControlPanel = "ControlPanel";
        public const string ZeitErfassung = "ZeitErfassung";
        public const string ServiceAnfrage = "ServiceAnfrage";
        public const string WebStammdaten = "WebStammdaten";
        public const string WebBenutzerverwaltung = "WebBenutzerverwaltung";
        public const string WebErhebungDienstplan = "WebErhebungDienstplan";
        public const string WebMtVerwaltung = "WebMtVerwaltung";
        public const string WebErhebung = "WebErhebung";
        public const string WebMandantenverwaltung = "WebMandantenverwaltung";
        public const string Gdpdu = "Gdpdu";
        /// <summary>
        /// The bare value "Stammdaten" differs from DralelinStammdaten.Token and
        /// MaaS.Stammdaten.Token, which both carry a prefix. The three strings never compare equal.
        /// </summary>
        public const string Stammdaten = "Stammdaten";
        public const string BeKassiererKonto = "BeKassiererKonto";
        public const string Ereignisliste = "Ereignisliste";
        public const string OfflineDatenentsorgung = "OfflineDatenentsorgung";
        /// <summary>
        /// This key differs from BeKassiererKonto three lines up and from
        /// Finanzwesen.Features.KassiererKonten, whose text ends in Konten. All three are separate
        /// strings.
        /// </summary>
        public const string KassiererKonto = "KassiererKonto";
        public const string OfflineNachrichten = "OfflineNachrichten";
        public const string Massenlauf = "Massenlauf";
        public const string WebHome = "WebHome";

        /// <summary>
        /// Each Telvilia constant from here to TelviliaSonstigeListe is its own top-level key. The
        /// Mandant variants such as TelviliaBenutzerMandant are separate fixed strings; nothing
        /// derives them from their base key at run time.
        /// </summary>
        public const string TelviliaBenutzer = "TelviliaBenutzer";
        public const string TelviliaBenutzerMandant = "TelviliaBenutzerMandant";
        public const string TelviliaDienstplan = "TelviliaDienstplan";
        public const string TelviliaDienstplanMandant = "TelviliaDienstplanMandant";
        public const string TelviliaErhebung = "TelviliaErhebung";
        public const string TelviliaErhebungExporte = "TelviliaErhebungExporte";
        public const string TelviliaExportDownload = "TelviliaExportDownload";
        public const string TelviliaFavoritenliste = "TelviliaFavoritenliste";
        /// <summary>
        /// Two more constants below repeat this exact text. Changing the value here alone would
        /// leave them on the old text and split what is now one key into two.
        /// </summary>
        public const string TelviliaMandanten = "TelviliaMandanten";
        /// <summary>
        /// Holds "TelviliaMandanten", the same value as TelviliaMandanten, so granting the Mandanten key also
        /// satisfies any check on this constant.
        /// </summary>
        public const string TelviliaMobileTerminals = "TelviliaMandanten";
        /// <summary>
        /// Also holds "TelviliaMandanten", so TelviliaMandanten, TelviliaMobileTerminals and this constant are one
        /// key as far as a string comparison can tell.
        /// </summary>
        public const string TelviliaMobileTerminalsStatus = "TelviliaMandanten";
        public const string TelviliaStammdaten = "TelviliaStammdaten";
        public const string TelviliaVerbundtarife = "TelviliaVerbundtarife";
        public const string TelviliaSonstigeListe = "TelviliaSonstigeListe";
        #endregion

        #region Fremde Tokens
        /// <summary>
        /// Groups the DralelinStammdaten module key with its feature keys. The Features class mixes
        /// this module's own features with the nested Vertriebssystem keys, and both All and
        /// Default draw from both kinds.
        /// </summary>
        public static class DralelinStammdaten
        {
            public const string Token = "DralelinStammdaten";

            /// <summary>
            /// Inside this class, simple names resolve to its own members first. In the lists
            /// below, BuchungsEngine and VdvKa mean the string constants declared here, not the
            /// outer classes of the same names. Vertriebssystem means the nested class, not the
            /// top-level one.
            /// </summary>
            public static class Features
            {
                public const string Buchungskreis = "Buchungskreis";
                public const string GenerierenMobileDb = "GenerierenMobileDb";
                public const string Schule = "Schule";
                public const string BuchungsEngine = "BuchungsEngine";
                public const string FlottenkundeUmbuchung = "FlottenkundeUmbuchung";
                public const string VorgangNetze = "VorgangNetze";
                public const string VdvKa = "VdvKa";

                /// <summary>
                /// Each read builds a new array before converting it to LicenseTokenContainer. It
                /// holds 25 keys: the seven features above and eighteen of the twenty-one
                /// Vertriebssystem keys. ZahlungsDienstleister, BefoerdertePersonen and Freigabe
                /// are left out, so asking All for Freigabe finds no entry even though the key is
                /// declared below.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        Buchungskreis,
                        GenerierenMobileDb,
                        Schule,
                       BuchungsEngine,
                        FlottenkundeUmbuchung,
                        VorgangNetze,
                        VdvKa,
                        Vertriebssystem.BeanstandungsGrund,
                        Vertriebssystem.BeanstandungsGrundProduktSelektor,
                        Vertriebssystem.BeanstandungsGrundBetrag,
                        Vertriebssystem.Gericht,
                        Vertriebssystem.GeschaeftsPartnerArt,
                        Vertriebssystem.KontoverbindungSperrgrund,
                        Vertriebssystem.KundenBereich,
                        Vertriebssystem.MahnVerfahren,
                        Vertriebssystem.Inkasso,
                        Vertriebssystem.ProduktErsatzGrund,
                        Vertriebssystem.ReferenzNummerArt,
                        Vertriebssystem.RuecklastschriftCode,
                        Vertriebssystem.Sachkonto,
                        Vertriebssystem.VertragsartGruppe,
                        Vertriebssystem.ZahlungsAbstand,
                        Vertriebssystem.ZahlungsAnteil,
                        Vertriebssystem.ZahlungsBedingung,
                        Vertriebssystem.FahrausweisProduktTypBeanstandungsGruende
                };
                /// <summary>
                /// A ten-key subset of All: Buchungskreis, BuchungsEngine and eight Vertriebssystem
                /// keys. Every entry also appears in All. GenerierenMobileDb, Schule,
                /// FlottenkundeUmbuchung, VorgangNetze and VdvKa are in All but not here. Like All,
                /// it builds a new array on each read.
                /// </summary>
                public static LicenseTokenContainer Default => (LicenseTokenContainer)new[]
                {
                       Buchungskreis,
                       BuchungsEngine,
                       Vertriebssystem.KontoverbindungSperrgrund,
                       Vertriebssystem.ProduktErsatzGrund,
                       Vertriebssystem.ReferenzNummerArt,
                       Vertriebssystem.RuecklastschriftCode,
                       Vertriebssystem.Sachkonto,
                       Vertriebssystem.ZahlungsAbstand,
                       Vertriebssystem.ZahlungsAnteil,
                       Vertriebssystem.ZahlungsBedingung
                };

                /// <summary>
                /// Nested inside Features, so these keys are checked as features of the
                /// DralelinStammdaten module rather than of the top-level Vertriebssystem class
                /// further down, which has its own Token.
                /// </summary>
                public static class Vertriebssystem
                {
                    public const string BeanstandungsGrund = "BeanstandungsGrund";
                    public const string BeanstandungsGrundProduktSelektor = "BeanstandungsGrundProduktSelektor";
                    public const string BeanstandungsGrundBetrag = "BeanstandungsGrundBetrag";
                    public const string Gericht = "Gericht";
                    public const string GeschaeftsPartnerArt = "GeschaeftsPartnerArt";
                    public const string KontoverbindungSperrgrund = "KontoverbindungSperrgrund";
                    public const string KundenBereich = "KundenBereich";
                    public const string MahnVerfahren = "MahnVerfahren";
                    public const string Inkasso = "Inkasso";
                    public const string ProduktErsatzGrund = "ProduktErsatzGrund";
                    public const string ReferenzNummerArt = "ReferenzNummerArt";
                    public const string RuecklastschriftCode = "RuecklastschriftCode";
                    public const string Sachkonto = "Sachkonto";
                    public const string VertragsartGruppe = "VertragsartGruppe";
                    public const string ZahlungsAbstand = "ZahlungsAbstand";
                    public const string ZahlungsAnteil = "ZahlungsAnteil";
                    public const string ZahlungsBedingung = "ZahlungsBedingung";
                    /// <summary>
                    /// This key is in neither All nor Default, like BefoerdertePersonen and
                    /// Freigabe below. A container taken from either property will not hold it.
                    /// </summary>
                    public const string ZahlungsDienstleister = "ZahlungsDienstleister";
                    public const string FahrausweisProduktTypBeanstandungsGruende = "FahrausweisProduktTypBeanstandungsGruende";
                    public const string BefoerdertePersonen = "BefoerdertePersonen";
                    public const string Freigabe = "Freigabe";
                }
            }
        }

        /// <summary>
        /// Groups the TarifUndLinienDaten module key with an Ignore key, feature keys and a nested
        /// Grpc key. Each of these is a separate string.
        /// </summary>
        public static class TarifUndLinienDaten
        {
            public const string Token = "TarifUndLinienDaten";

            /// <summary>
            /// The value is the Token text with "Ignore" in front, so it never equals Token.
            /// KsvExport, KvptVerwaltung, PrintLayoutEditor and the top-level SeenTarif build their
            /// IgnoreToken the same way.
            /// </summary>
            public const string IgnoreToken = "IgnoreTarifUndLinienDaten";

            public static class Features
            {
                public const string Gebiet = "Gebiet";
                public const string Linie = "Linie";
                public const string Linienvariante = "Linienvariante";
                public const string PreisMatrix = "PreisMatrix";
                public const string Produktart = "Produktart";
                public const string Produktgruppe = "Produktgruppe";
                public const string Produkttyp = "Produkttyp";
                public const string Rabattgruppe = "Rabattgruppe";
                public const string Rabattstufe = "Rabattstufe";
                public const string Relation = "Relation";
                public const string Station = "Station";
                public const string TlvKonfiguration = "TlvKonfiguration";
                public const string Verkehrsmittel = "Verkehrsmittel";
                public const string Zone = "Zone";
                public const string Netz = "Netz";
                /// <summary>
                /// The value is "ProduktMapping", not the constant name. Like ProduktSortiment and
                /// the Import keys below it, this key is left out of All.
                /// </summary>
                public const string Mapping = "ProduktMapping";
                public const string ProduktSortiment = "ProduktSortiment";
                /// <summary>
                /// The six Import keys from here on are separate features. All never includes them.
                /// </summary>
                public const string ImportWTB = "ImportWTB";
                public const string ImportVRS = "ImportVRS";
                public const string ImportFENTATIA = "ImportFENTATIA";
                public const string ImportVHP = "ImportVHP";
                public const string ImportVBB = "ImportVBB";
                public const string ImportWB = "ImportWB";

                /// <summary>
                /// Each read builds a new array of fifteen of the twenty-three feature keys:
                /// everything from Gebiet through Netz, with TlvKonfiguration placed before
                /// Station. Mapping, ProduktSortiment and the six Import keys are not included.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        Gebiet,
                        Linie,
                        Linienvariante,
                        PreisMatrix,
                        Produktart,
                        Produktgruppe,
                        Produkttyp,
                        Rabattgruppe,
                        Rabattstufe,
                        Relation,
                        TlvKonfiguration,
                        Station,
                        Verkehrsmittel,
                        Zone,
                        Netz
                 };
                /// <summary>
                /// The value "ELVINEX" is upper case, while the top-level Elvinex.Token is
                /// "Elvinex". Under an ordinal comparison they are different keys.
                /// </summary>
                public static class Tarif
                {
                    public const string ELVINEX = "ELVINEX";
                }
            }

            /// <summary>
            /// Nested under TarifUndLinienDaten only for grouping. Its value "TarifGrpc" is a key
            /// of its own and is not equal to the parent Token.
            /// </summary>
            public static class Grpc
            {
                public const string Token = "TarifGrpc";
            }
        }

        public static class AboRegiezentrum
        {
            /// <summary>
            /// Spelled "AboRegieZentrum" with a capital Z, unlike the class name. Use the constant
            /// rather than the class name as text.
            /// </summary>
            public const string Token = "AboRegieZentrum";

            public static class Features
            {
                public const string ETickets = "ETickets";
                /// <summary>
                /// The same text "Sepa" as EbeRegiezentrum.Features.Sepa, so the two features are
                /// one string. Nothing in the string ties it to one module.
                /// </summary>
                public const string Sepa = "Sepa";
                public const string BrirariaApp = "BrirariaApp";
                /// <summary>
                /// Not in All below. The separate AboOnlineApi, AboOnlineAppSchnittstelle and
                /// AboOnlineGrpcSchnittstelle classes carry their own Tokens, and none of them
                /// equals this text.
                /// </summary>
                public const string AboOnline = "AboOnline";

                /// <summary>
                /// Each read builds a new three-key array. AboOnline is the one feature of this
                /// class that is not in it.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        ETickets,
                        Sepa,
                        BrirariaApp
                };
            }
        }

        public static class EbeRegiezentrum
        {
            public const string Token = "EbeRegieZentrum";

            public static class Features
            {
                public const string Sepa = "Sepa";

                /// <summary>
                /// Contains only Sepa. Its text equals AboRegiezentrum's Sepa feature, so both All
                /// sets hold the same string.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        Sepa
                };
            }
        }

        public static class BenutzerVerwaltung
        {
            /// <summary>
            /// The value "Benutzerverwaltung" has a lower-case v, unlike the class name
            /// BenutzerVerwaltung.
            /// </summary>
            public const string Token = "Benutzerverwaltung";

            public static class Features
            {
                public const string Benutzer = "Benutzer";
                public const string Berechtigungen = "Berechtigungen";
                public const string Benutzergruppen = "Benutzergruppen";
                public const string Abteilungen = "Abteilungen";
                public const string PinErstellung = "PinErstellung";
                public const string LoginProtokoll = "LoginProtokoll";
                public const string WebBenutzer = "WebBenutzer";
                public const string EmailVerteilerGruppen = "EmailVerteilerGruppen";

                /// <summary>
                /// Holds three of the eight features: Benutzer, Berechtigungen and Benutzergruppen.
                /// Abteilungen, PinErstellung, LoginProtokoll, WebBenutzer and
                /// EmailVerteilerGruppen are left out.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[] {
                        Benutzer,
                        Berechtigungen,
                        Benutzergruppen };
            }

            /// <summary>
            /// Nested only for grouping. "BenutzerverwaltungGrpc" is its own key and does not equal
            /// the parent Token.
            /// </summary>
            public static class Grpc
            {
                public const string Token = "BenutzerverwaltungGrpc";
            }
        }

        public static class VdvKa
        {
            /// <summary>
            /// Prefixed "Dralelin", so it differs from the feature DralelinStammdaten.Features.VdvKa,
            /// whose value is "VdvKa".
            /// </summary>
            public const string Token = "DralelinVdvKa";

            public static class Features
            {
                public const string VdvKaAnwendungsfaelle = "VdvKaAnwendungsfaelle";

                public const string VdvKaAnwendungsfaelleWelrirexSpezifisch = "VdvKaAnwendungsfaelleWelrirexSpezifisch";

                public const string VdvKaAnwendungsfaelleInitWeiterleitung = "VdvKaAnwendungsfaelleInitWeiterleitung";

                public const string VdvKaAnwendungsfaelleInitInterneAktionsliste = "VdvKaAnwendungsfaelleInitInterneAktionsliste";

                public const string VdvKaAnwendungsfaelleFentatiaSpezifisch = "VdvKaAnwendungsfaelleFentatiaSpezifisch";

                public const string VdvKaAboAnwendungsfaelle = "VdvKaAboAnwendungsfaelle";

                public const string KaDlAnwendungsfaelle = "KaDlAnwendungsfaelle";

                public const string KaKvpAnwendungsfaelle = "KaKvpAnwendungsfaelle";

                public const string KaPvAnwendungsfaelle = "KaPvAnwendungsfaelle";

                public const string VdvKaDatenAustausch = "VdvKaDatenAustausch";

                public const string VdvKaDatenZugriff = "VdvKaDatenZugriff";

                public const string VdvKaKvpDls = "VdvKaKvpDls";

                public const string VdvKaMobileTerminalImport = "VdvKaMobileTerminalImport";

                public const string VdvKaTransaktionspruefungen = "VdvKaTransaktionspruefungen";

                public const string DlsRegiezentrum = "DlsRegiezentrum";

                public const string KvpsRegiezentrum = "KvpsRegiezentrum";

                public const string DlsAktionsliste = "DlsAktionsliste";

                public const string KvpsAktionslisten = "KvpsAktionslistem";

                /// <summary>
                /// The value "VdvKaMacPruefung" carries a VdvKa prefix that the constant name
                /// lacks. SamServer.Features.MacPruefungSamServer is a different string.
                /// </summary>
                public const string MacPruefung = "VdvKaMacPruefung";

                public const string ErvsAdapter = "ErvsAdapter";

                public const string TxAntwortNurTxeWeiterleiten = "TxAntwortNurTxeWeiterleiten";

                public const string TxWebKundeAnlegenUndVerbuchen = "TxWebKundeAnlegenUndVerbuchen";

                /// <summary>
                /// Eight of the twenty-two features; the WELRIREX, INIT and FENTATIA specific use cases, the
                /// data exchange keys, DlsAktionsliste, KvpsAktionslisten and the Tx keys are left
                /// out and must be granted on their own.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        VdvKaAnwendungsfaelle,
                        KaDlAnwendungsfaelle,
                        KaKvpAnwendungsfaelle,
                        KaPvAnwendungsfaelle,
                        DlsRegiezentrum,
                        KvpsRegiezentrum,
                        MacPruefung,
                        ErvsAdapter
                };
            }
        }

        public static class MtRegistrierung
        {
            public const string Token = "MtRegistrierung";

            public static class Features
            {
                public const string Verwaltung = "MtVerwaltung";
                /// <summary>
                /// Both values here carry an Mt prefix that the constant names lack. This keeps
                /// Benutzergruppen apart from BenutzerVerwaltung.Features.Benutzergruppen, whose
                /// value is the bare word.
                /// </summary>
                public const string Benutzergruppen = "MtBenutzergruppen";

                /// <summary>
                /// Holds both features of this class, so nothing declared here is missing from it.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                        Verwaltung,
                        Benutzergruppen
                };
            }
        }

        public static class BuchungsEngine
        {
            /// <summary>
            /// Same text "BuchungsEngine" as DralelinStammdaten.Features.BuchungsEngine; a module
            /// check and a feature check on this string match the same key.
            /// </summary>
            public const string Token = "BuchungsEngine";

            public static class Features
            {
                public const string StandardAdapter = "StandardAdapter";
                /// <summary>
                /// This value and WebTxAdapter's below do not match their constant names
                /// ("TxBeKoKvpBuchungsEngineAdapter", "WebTxBuchungsEngine"). Always refer to the
                /// constants.
                /// </summary>
                public const string TxBeKoKvpAdapter = "TxBeKoKvpBuchungsEngineAdapter";
                public const string WebTxAdapter = "WebTxBuchungsEngine";
                public const string ForderungsVerzichtAdapter = "ForderungsVerzichtAdapter";

                /// <summary>
                /// Holds all four adapter keys. As with MtRegistrierung and EbeRegiezentrum, no
                /// feature of this class is left out.
                /// </summary>
                public static LicenseTokenContainer All => (LicenseTokenContainer)new[]
                {
                    StandardAdapter,
                    TxBeKoKvpAdapter,
                    WebTxAdapter,
                    ForderungsVerzichtAdapter
                };
            }
        }

        #endregion

        #region WBK
        /// <summary>
        /// This region holds one class per module, many with only a Token. Where a Features class
        /// exists here, it lists keys but offers no All set.
        /// </summary>
        public static class AboOnlineApi
        {
            public const string Token = "AboOnlineApi";
        }
        public static class AboOnlineAppSchnittstelle
        {
            public const string Token = "AboOnlineAppSchnittstelle";
        }
        public static class AboOnlineGrpcSchnittstelle
        {
            public const string Token = "AboOnlineGrpcSchnittstelle";
        }
        public static class AboPersoDru
        {
            public const string Token = "AboPersoDru";
        }
        public static class AtriesAltDaten
        {
            public const string Token = "AtriesAltDaten";
        }
        public static class DralelinMonitor
        {
            public const string Token = "DralelinMonitor";
        }
        public static class DralelinWeb
        {
            public const string Token = "DralelinWeb";
        }
        /// <summary>
        /// The class name ends in LicenseTokens, but its Token is "AusruestungsVerwaltung". The one
        /// feature key, "AusruestungsGruppen", carries the module prefix.
        /// </summary>
        public static class AusruestungsVerwaltungLicenseTokens
        {
            public const string Token = "AusruestungsVerwaltung";

            public static class Features
            {
                public const string Gruppen = "AusruestungsGruppen";

            }

        }
        /// <summary>
        /// Holds the Berichte module key and, under Features, report keys grouped into subsystem
        /// classes. These groups only scope the constants, and keys in different groups can share
        /// the same text.
        /// </summary>
        public static class Berichte
        {
            public const string Token = "Berichte";
            public static class Features
            {
                public const string Berichtversand = "Berichtversand";
                public const string AbfahrtsHafen = "AbfahrtsHafen";
                public const string TransaktionenMitOffenerBearbeitung = "TransaktionenMitOffenerBearbeitung";
                public const string TxaTransaktionen = "TxaTransaktionen";
                public const string TxastberTxsaufbTransaktionen = "TxastberTxsaufbTransaktionen";

                /// <summary>
                /// These JALRIRO report keys repeat the text of the keys in the JALRIRO Berichte region of
                /// SeenTarif, so the same report key is reachable through both classes;
                /// JalriroFlottenKontoauszug and JalriroFlottenKontenSaldenListe exist only here.
                /// </summary>
                public static class JALRIRO
                {
                    public const string JalriroFlottenKontoauszug = "JalriroFlottenKontoauszug";
                    public const string JalriroFlottenKontenSaldenListe = "JalriroFlottenKontenSaldenListe";
                    public const string JalriroTarifliste = "JalriroTarifliste";
                    public const string JalriroTransportStatistik = "JalriroTransportStatistik";
                    public const string JalriroTagesabrechnung = "JalriroTagesabrechnung";
                    public const string JalriroKontoauszug = "JalriroKontoauszug";
                    public const string JalriroTarifStueckzahlenStatistik = "JalriroTarifStueckzahlenStatistik";
                    public const string JalriroTarifStatistik = "JalriroTarifStatistik";
                    public const string JalriroUmsatzUebersicht = "JalriroUmsatzUebersicht";
                }

                /// <summary>
                /// These report keys are unrelated in text to the top-level SeenTarif class, whose
                /// Token is "SeenTarif". None of the values here equals it.
                /// </summary>
                public static class SeenTarif
                {
                    public const string CyrivoUmsatzKassenkreiseReport = "CyrivoUmsatzKassenkreiseReport";
                    public const string CyrivoGutscheinUebersicht = "CyrivoGutscheinUebersicht";
                    public const string CyrivoUmsatzNachKassa = "CyrivoUmsatzNachKassa";
                    public const string CyrivoTagesjournal = "CyrivoTagesjournal";
                    public const string CyrivoArtikel = "CyrivoArtikel";
                    public const string CyrivoTagesabrechnung = "CyrivoTagesabrechnung";

                    #region Kartentypen
                    public const string CyrivoEventAuslastung = "CyrivoEventAuslastung";
                    public const string CyrivoGattFaehreOhneGK = "CyrivoGattFaehreOhneGK";
                    public const string CyrivoGattFaehreNurGK = "CyrivoGattFaehreNurGK";
                    public const string CyrivoGattungenAllgemein = "CyrivoGattungenAllgemein";
                    public const string CyrivoKombiticketsDetailliert = "CyrivoKombiticketsDetailliert";
                    public const string CyrivoKommissionNachKunden = "CyrivoKommissionNachKunden";
                    public const string CyrivoKommissionDetailliert = "CyrivoKommissionDetailliert";
                    public const string CyrivoKombiticketsListe = "CyrivoKombiticketsListe";
                    public const string CyrivoKundenProvisionen = "CyrivoKundenProvisionen";
                    public const string CyrivoKundenUmsatzDetailliert = "CyrivoKundenUmsatzDetailliert";
                    public const string CyrivoUebersichtNachAbsatzkanal = "CyrivoUebersichtNachAbsatzkanal";
                    public const string CyrivoUmsatzArtikelgruppeArtikel = "CyrivoUmsatzArtikelgruppeArtikel";
                    public const string CyrivoUmsatzNachHauptVA = "CyrivoUmsatzNachHauptVA";
                    public const string CyrivoUmsatzNachVA = "CyrivoUmsatzNachVA";
                    public const string CyrivoArtikelAllgemein = "CyrivoArtikelAllgemein";
                    public const string CyrivoArtikelDetailliert = "CyrivoArtikelDetailliert";
                    public const string CyrivoRelationenDetailliert = "CyrivoRelationenDetailliert";
                    public const string CyrivoRelationenNachPax = "CyrivoRelationenNachPax";
                    public const string CyrivoRelationenNachStrecken = "CyrivoRelationenNachStrecken";
                    public const string CyrivoUmsatzArtikel = "CyrivoUmsatzArtikel";
                    public const string CyrivoVerkaeuferProvisionen = "CyrivoVerkaeuferProvisionen";
                    public const string CyrivoVerkaeuferProvisionDetailliert = "CyrivoVerkaeuferProvisionDetailliert";
                    #endregion

                    #region Zahlungsmittelstatistiken an Seetarif
                    public const string UmsatzNachZahlartKassaVerkaeuferDatum = "UmsatzNachZahlartKassaVerkaeuferDatum";
                    public const string UmsatzNachZahlartKassaVerkaeuferTicketgueltigkeit = "UmsatzNachZahlartKassaVerkaeuferTicketgueltigkeit";
                    #endregion

                    #region JALRIRO Berichte
                    /// <summary>
                    /// Same strings as the Berichte.Features.JALRIRO keys; changing one side alone
                    /// would split a report that today answers to one key.
                    /// </summary>
                    public const string JalriroTarifliste = "JalriroTarifliste";
                    public const string JalriroTransportStatistik = "JalriroTransportStatistik";
                    public const string JalriroTagesabrechnung = "JalriroTagesabrechnung";
                    public const string JalriroKontoauszug = "JalriroKontoauszug";
                    public const string JalriroTarifStueckzahlenStatistik = "JalriroTarifStueckzahlenStatistik";
                    public const string JalriroTarifStatistik = "JalriroTarifStatistik";
                    public const string JalriroUmsatzUebersicht = "JalriroUmsatzUebersicht";
                    #endregion
                }

                public static class TPS
                {
                    public const string DorlerixVerbundmeldung = "DorlerixVerbundmeldung";
                }

                /// <summary>
                /// With its capital S, this is a third class, separate from the top-level
                /// Vertriebssystem and DralelinStammdaten.Features.Vertriebssystem. C# identifiers
                /// are case-sensitive, so the names do not clash.
                /// </summary>
                public static class VertriebsSystem
                {
                    public const string KontoAuszug = "KontoAuszug";
                    public const string Saldenliste = "Saldenliste";
                    public const string EbeSaldenliste = "EbeSaldenliste";
                    public const string EbeGesamtstatistikFahrausweispruefung = "EbeGesamtstatistikFahrausweispruefung";
                    public const string KundenSaldenliste = "KundenSaldenliste";
                    public const string OffenePostenListe = "OffenePostenListe";
                    public const string MitbuchkontenSaldenliste = "MitbuchkontenSaldenliste";
                    /// <summary>
                    /// The same text "Provision" as Finanzwesen.Features.Provision, so this report
                    /// key and that finance feature are one string.
                    /// </summary>
                    public const string Provision = "Provision";
                    /// <summary>
                    /// The value is "Hauptbuch", not the constant name. It differs from
                    /// HauptbuchExport.Token, which is "HauptbuchExport".
                    /// </summary>
                    public const string HauptbuchBericht = "Hauptbuch";
                    public const string ZugriffsProtokoll = "ZugriffsProtokoll";
                    public const string ServerProtokoll = "ServerProtokoll";

                }

                public static class WiLi
                {
                    /// <summary>
                    /// The value "view_WlBerichte" is lower case with an underscore, unlike the
                    /// other keys in WiLi. The text has to be reproduced exactly, so refer to the
                    /// constant.
                    /// </summary>
                    public const string WLBerichteToken = "view_WlBerichte";
                    public const string WlEinzelGebuehrenAbfrage = "WlEinzelGebuehrenAbfrage";
                    public const string WlTagesmeldungVollstaendig = "WlTagesmeldungVollstaendig";
                    public const string WlLinienAbfrage = "WlLinienAbfrage";

                    public const string WlWissensCheck = "WlWissensCheck";
                    public const string WlKontrollen = "WlKontrollen";
                    public const string WlDurchgefuehrteTaetigkeiten = "WlDurchgefuehrteTaetigkeiten";
                    public const string WlKOZulage = "WlKOZulage";
                    public const string WLTaetigkeitenDetailauswertung = "WLTaetigkeitenDetailauswertung";
                    public const string WlZahlungsvorgaenge = "WlZahlungsvorgaenge";

                    /// <summary>
                    /// The value is "BerichtsZugriffProtokoll". It is a different string from
                    /// VertriebsSystem.ZugriffsProtokoll above.
                    /// </summary>
                    public const string BerichtsZugriff = "BerichtsZugriffProtokoll";
                }

            }

        }
        public static class BezahlTerminal
        {
            public const string Token = "BezahlTerminal";
        }
        public static class BonitaetAnfrage
        {
            public const string Token = "BonitaetAnfrage";
            public static class Features
            {
                public const string Boniversum = "Boniversum";
                public const string InfoscoreBig20 = "InfoscoreBig20";
            }
        }
        public static class DBRES
        {
            public const string Token = "DBRES";
        }
        public static class MELDAVEL
        {
            public const string Token = "MELDAVEL";
        }
        public static class WELRIREX
        {
            public const string Token = "WELRIREX";
        }
        public static class Datentransfer
        {
            public const string Token = "Datentransfer";
        }
        public static class Dokumente
        {
            /// <summary>
            /// The value "DokumentenToken" is the only Token in this class whose text ends in
            /// Token.
            /// </summary>
            public const string Token = "DokumentenToken";
            public static class Features
            {
                public const string DokumentenVerwaltung = "DokumentenVerwaltung";
                public const string Kategorien = "Kategorien";
                public const string DokumentBuilder = "DokumentBuilder";
                /// <summary>
                /// The value "Linien" differs by one letter from TarifUndLinienDaten.Features.Linie
                /// ("Linie"), so the two are separate keys.
                /// </summary>
                public const string Linienverwaltung = "Linien";
            }
        }
        public static class DokumentenArchiveExplorer
        {
            /// <summary>
            /// The Token text reads DokumentenArchivExplorer, without the e that appears in the
            /// class name.
            /// </summary>
            public const string Token = "DokumentenArchivExplorer";
            public static class Features
            {
                public const string Doxis = "Doxis";
            }
        }

        public static class Drucker
        {
            public const string Token = "Drucker";
        }
        public static class DtvExporter
        {
            public const string Token = "DtvExporter";
        }
        public static class DtvServer
        {
            public const string Token = "DtvServer";
        }
        public static class FahrausweisPrueferVerwaltung
        {
            public const string Token = "FahrausweisPrueferVerwaltung";
            public static class Features
            {
                public const string KvgSettings = "KvgSettings";
                public const string KwsSettings = "KwsSettings";
                public const string SwbSettings = "SwbSettings";
                public const string PrirorioSettings = "PrirorioSettings";
            }
        }
        /// <summary>
        /// Twenty feature keys with no All set, so a caller wanting several of them must name each
        /// one.
        /// </summary>
        public static class Finanzwesen
        {
            public const string Token = "Finanzwesen";

            public static class Features
            {
                public const string AboKonten = "AboKonten";
                public const string EbeKonten = "EbeKonten";
                public const string KassiererKonten = "KassiererKonten";
                public const string SachKonten = "SachKonten";
                public const string MitbuchKonten = "MitbuchKonten";
                public const string SachkontoPostenJalriro = "SachkontoPostenJalriro";
                public const string SepaVerwaltung = "SepaVerwaltung";
                public const string BuchungsPeriode = "BuchungsPeriode";
                public const string Geschaeftsjahr = "Geschaeftsjahr";
                public const string Einzahlungen = "Einzahlungen";
                public const string Provision = "Provision";
                public const string HauptBuchhaltungExportJALRIRO = "HauptBuchhaltungExportJALRIRO";
                public const string HauptBuchhaltungExportCYRIVO = "HauptBuchhaltungExportCYRIVO";
                public const string SapHauptbuchExport = "SapHauptbuchExport";
                public const string NavisonHauptbuchExport = "NavisonHauptbuchExport";
                public const string NavisionGeraHauptbuchExport = "NavisionGeraHauptbuchExport";
                public const string DatevHauptbuchExport = "DatevHauptbuchExport";
                public const string DatevSveHauptbuchExport = "DatevSveHauptbuchExport";
                /// <summary>
                /// The value is "STWNHauptbuchExport" and does not contain the word Standard. Text
                /// lookups must use that exact value.
                /// </summary>
                public const string StandardHauptbuchExport = "STWNHauptbuchExport";
                public const string VerkaufTransaktionen = "VerkaufTransaktionen";
            }
        }

        /// <summary>
        /// This class has no Token. Its two values are keys on their own, separate from the
        /// top-level Formulare key.
        /// </summary>
        public static class FormulareModules
        {
            public const string Stoerung = "Stoerung";
            public const string NothaltVerunreinigung = "NothaltVerunreinigung";
        }

        public static class GebeDrucker
        {
            public const string Token = "GebeDrucker";
        }
        public static class Gps
        {
            public const string Token = "Gps";
        }
        public static class GrossKunde
        {
            public const string Token = "GrossKunde";
        }
        public static class Gss
        {
            public const string Token = "Gss";
        }
        public static class GutscheinVerwaltung
        {
            public const string Token = "Gutscheinverwaltung";
            public static class Features
            {
                public const string Verwaltung = "GutscheinVerwalten";
                /// <summary>
                /// The value is "GutscheinStatstik", which is not the constant name with a prefix
                /// added. Retyping the name would produce a different key.
                /// </summary>
                public const string Statistik = "GutscheinStatstik";
                public const string Export = "GutscheinExport";
            }
        }
        public static class HauptbuchExport
        {
            public const string Token = "HauptbuchExport";
        }
        public static class INVG
        {
            public const string Token = "INVG";
        }
        public static class IncertRedemptionService
        {
            public const string Token = "IncertRedemptionService";
        }
        public static class IonAdapter
        {
            public const string Token = "IonAdapter";
        }
        public static class Kaprion
        {
            public const string Token = "Kaprion";
        }
        public static class Ralmevel
        {
            public const string Token = "Ralmevel";
        }
        public static class KsvExport
        {
            public const string Token = "KsvExport";
            public const string IgnoreToken = "IgnoreKsvExport";
        }
        public static class KvgBarcode
        {
            public const string Token = "KvgBarcode";
        }
        public static class KvptVerwaltung
        {
            public const string Token = "KvptVerwaltung";
            public const string IgnoreToken = "IgnoreKvptVerwaltung";
        }
        public static class Login
        {
            public const string Token = "Login";
        }
        /// <summary>
        /// MaaS has no Token of its own. Each nested class carries a MaaS-prefixed Token, so
        /// MaaS.FahrplanAuskunft never equals the top-level FahrplanAuskunft key.
        /// </summary>
        public static class MaaS
        {
            public static class Account
            {
                public const string Token = "MaaSAccount";
            }
            public static class FahrplanAuskunft
            {
                public const string Token = "MaaSFahrplanAuskunft";
            }
            public static class PaymentProvider
            {
                public const string Token = "MaaSPaymentProvider";
                public static class Features
                {
                    public const string LogPay = "LogPay";
                    public const string TeleCash = "TeleCash";
                }
            }
            public static class Signierung
            {
                public const string Token = "MaaSSignierung";
            }
            public static class Stammdaten
            {
                public const string Token = "MaaSStammdaten";
            }
            public static class TripReservierung
            {
                public const string Token = "MaaSTripReservierung";
            }
            public static class Warenkorb
            {
                public const string Token = "MaaSWarenkorb";
            }
        }
        public static class Materialverwaltung
        {
            public const string Token = "Materialverwaltung";
            public static class Features
            {
                public const string SortimentVerwaltung = "SortimentVerwaltung";
                public const string ChargeVerwaltung = "ChargeVerwaltung";
                public const string LagerVerwaltung = "LagerVerwaltung";
                public const string Inventur = "Inventur";
            }
        }
        public static class Mehrsprachigkeit
        {
            public const string Token = "Mehrsprachigkeit";
        }
        public static class MessageBus
        {
            public const string Token = "MessageBus";
        }
        public static class MinimalSignatureWebService
        {
            public const string Token = "MinimalSignatureWebService";
        }
        public static class MobilitySdk
        {
            public const string Token = "MobilitySdk";
        }
        public static class Patris
        {
            public const string Token = "Patris";
        }
        public static class PeWebService
        {
            public const string Token = "PeWebService";
        }
        public static class PrintLayoutEditor
        {
            public const string Token = "PrintLayoutEditor";
            public const string IgnoreToken = "IgnorePrintLayoutEditor";
        }
        public static class FENTATIA
        {
            public const string Token = "FENTATIA";
        }
        public static class RMVP
        {
            public const string Token = "RMVP";
        }
        public static class PRIRORIO
        {
            public const string Token = "PRIRORIO";
        }
        public static class RVSAdapterDateiHttp
        {
            public const string Token = "RVSAdapterDateiHttp";
        }
        public static class RVSAdapterTransaktionHttp
        {
            public const string Token = "RVSAdapterTransaktionHttp";
        }
        public static class Remos
        {
            /// <summary>
            /// The Token is upper-case "REMOS", while the class is named Remos.
            /// </summary>
            public const string Token = "REMOS";
        }
        public static class Reporting
        {
            public const string Token = "Reporting";
        }
        public static class ReportingCyrivo
        {
            public const string Token = "ReportingCyrivo";
        }
        public static class ReportingJalriro
        {
            public const string Token = "ReportingJalriro";
        }
        /// <summary>
        /// The Token is upper-case "JALRIRO". ReportingJalriro.Token and the Jalriro report keys
        /// under Berichte are all different strings.
        /// </summary>
        public static class JALRIRO
        {
            public const string Token = "JALRIRO";
        }
        public static class SamServer
        {
            public const string Token = "SamServer";
            public static class Features
            {
                public const string SignaturSamServer = "SignaturSamServer";
                public const string MacPruefungSamServer = "MacPruefungSamServer";
            }
        }
        public static class Schicht
        {
            public const string Token = "Schicht";
            public static class Features
            {
                public const string OffeneSchichten = "OffeneSchichten";
                public const string OffeneVerkaeufe = "OffeneVerkaeufe";
            }
        }
        public static class SeenTarif
        {
            public const string Token = "SeenTarif";
            public const string IgnoreToken = "IgnoreSeenTarif";
            /// <summary>
            /// The value is "Kassa", unrelated in text to Token. Vertriebssystem.KasseToken is a
            /// separate key with the value "VtsKasse".
            /// </summary>
            public const string KassaToken = "Kassa";
        }
        public static class ServerDatenZugriff
        {
            public const string Token = "ServerDatenZugriff";
        }
        public static class ServerMonitor
        {
            public const string Token = "ServerMonitor";
        }
        public static class SignaturPad
        {
            public const string Token = "SignaturPad";
        }
        public static class Sso
        {
            public const string Token = "Sso";
        }
        public static class StarMicronicsBonPrinter
        {
            public const string Token = "StarMicronicsBonPrinter";
        }
        public static class StatistikDeutschlandTicket
        {
            public const string Token = "StatistikDeutschlandTicket";
        }
        public static class PriritoBarcode
        {
            public const string Token = "PriritoBarcode";
        }
        public static class PriritoTaxiServer
        {
            public const string Token = "PriritoTaxiServer";
        }
        public static class TAF
        {
            public const string Token = "TAF";
        }
        public static class TarifInfotexte
        {
            public const string Token = "TarifInfotexte";

            public static class Features
            {
                public const string TarifGruppeInfotexte = "TarifGruppeInfotexte";
                public const string TarifArtInfotexte = "TarifArtInfotexte";
                /// <summary>
                /// This feature holds the same text as TarifInfotexte.Token, so the module key and
                /// this feature key are one string.
                /// </summary>
                public const string TarifInfotexte = "TarifInfotexte";
            }
        }
        public static class TarifSignatur
        {
            public const string Token = "TarifSignatur";
            public const string AlwaysDralelinResponse = "AlwaysDralelinResponse";
        }
        public static class TarifVerwaltung
        {
            /// <summary>
            /// The value "Tarifverwaltung" has a lower-case v, unlike the class name
            /// TarifVerwaltung.
            /// </summary>
            public const string Token = "Tarifverwaltung";
            public static class Features
            {
                public const string Verwaltung = "TarifVerwalten";
                public const string Export = "TarifExport";
            }
        }
        public static class TegernseeCard
        {
            public const string Token = "TegernseeCard";
        }
        public static class Trics
        {
            public const string Token = "Trics";
        }
        public static class UicBarcode
        {
            public const string Token = "UicBarcode";
        }
        public static class Updater
        {
            public const string Token = "Updater";
        }
        public static class UserPasswordAddImatAuthenticatorMandantSeperated
        {
            public const string Token = "UserPasswordAddImatAuthenticatorMandantSeperated";
        }
        public static class UserPasswordAuthenticatorEh
        {
            public const string Token = "UserPasswordAuthenticatorEh";
        }
        public static class UserPasswordAuthenticatorMandantSeperated
        {
            public const string Token = "UserPasswordAuthenticatorMandantSeperated";
        }
        public static class VRREH
        {
            public const string Token = "VRREH";
        }
        public static class VerbindungsMonitor
        {
            public const string Token = "VerbindungsMonitor";
        }
        public static class Verbund
        {
            public const string Token = "Verbund";
            public static class Features
            {
                public const string Tarifpflege = "Tarifpflege";
                /// <summary>
                /// The value contains ü, the only non-ASCII character among these keys. Wherever
                /// the key is stored or sent, the encoding must keep that character, or the text no
                /// longer compares equal.
                /// </summary>
                public const string TarifUebersicht = "Tarifübersicht";
                public const string Export = "VerbundExport";
            }
        }
        public static class VerfuegbarkeitsDarstellungLicenseTokens
        {
            public const string Token = "VerfuegbarkeitsDarstellung";

            /// <summary>
            /// This class is named VerfuegbarkeitsDarstellungsFeatures rather than Features. Code
            /// written against the Features pattern of the other classes will not compile against
            /// it.
            /// </summary>
            public static class VerfuegbarkeitsDarstellungsFeatures
            {
                public const string NFCTagverwaltung = "NFCTagverwaltung";
                public const string GruppenVerwaltuing = "GruppenVerwaltuing";
            }

        }
        public static class Vertrieb
        {
            public const string Token = "Vertrieb";
        }
        public static class VertriebsModule
        {
            public const string VerkaufBarcode = "VerkaufBarcode";
        }
        public static class VertriebsSystemGrpcSchnittstelle
        {
            public const string Token = "VertriebsSystemGrpcSchnittstelle";
        }
        /// <summary>
        /// A top-level class with its own Token, separate from
        /// DralelinStammdaten.Features.Vertriebssystem, which holds only feature keys.
        /// </summary>
        public static class Vertriebssystem
        {
            public const string Token = "Vertriebssystem";
            public const string KasseToken = "VtsKasse";
        }
        public static class VertriebssytemKvpDls
        {
            public const string Token = "VertriebssytemKvpDls";
        }
        public static class VkImport
        {
            public const string Token = "VkImport";
        }
        public static class Elvinex
        {
            public const string Token = "Elvinex";
        }
        public static class WLM
        {
            public const string Token = "WLM";
        }
        public static class WebKundeBenutzerVerwaltung
        {
            public const string Token = "WebKundeBenutzerVerwaltung";
        }
        public static class Wiedervorlagen
        {
            public const string Token = "Wiedervorlagen";
            public static class Features
            {
                public const string Uebersicht = "Uebersicht";
                public const string NeueWiedervorlage = "NeueWiedervorlage";
            }
        }
        public static class Zahlung
        {
            public const string Token = "Zahlung";
            public static class Features
            {
                /// <summary>
                /// These Sepa-prefixed keys are longer than the bare "Sepa" feature of
                /// AboRegiezentrum and EbeRegiezentrum and never equal it.
                /// Finanzwesen.Features.SepaVerwaltung is another separate key.
                /// </summary>
                public const string SepaGutschriftlauf = "SepaGutschriftlauf";
                public const string SepaImport = "SepaImport";
                public const string ZahlungsProvider = "ZahlungsProvider";
                public const string IbanVerifizierung = "IbanVerifizierung";
            }
        }
        public static class ZebraSnapi
        {
            public const string Token = "ZebraSnapi";
        }
        #endregion

    }
}
