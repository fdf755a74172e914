/*
 * Holds token strings as public const fields, grouped by area in nested static classes, so callers
 * write paths such as ElraDexBerechtigungTokens.Scheine.Pools.EditPools. The classes have no state
 * and no methods. The nesting exists only in C# and not in the values, which carry their own
 * prefixes such as view_, edit_, print_, export_, App_ and MT_. Because the fields are const, C#
 * copies each value into every assembly that reads it at compile time, so a changed value reaches
 * another assembly only after that assembly is rebuilt.
 */
namespace Dralelin.Authorization
{
    /// <summary>
    /// A static class cannot be instantiated or inherited, so only the constants and nested classes
    /// are reachable. Two nested classes may hold constants of the same name: ViewWissensCheck
    /// appears in both WissensCheckBericht and WissensCheckTokens, with different values.
    /// </summary>
    public static class ElraDexBerechtigungTokens
    {
        /// <summary>
        /// The @ verbatim prefix changes nothing here, because neither value contains a backslash
        /// or a quote. These two are the only constants outside every nested group.
        /// </summary>
        public const string ViewWlStammdaten = @"view_WlStammdaten";
        public const string AuthenticateMt = @"authenticateMt";

        /// <summary>
        /// Prefixes are mixed within this group: MT_ for the knowledge base and WissensCheck, App_
        /// for activities and the sub-groups, and attach_ for NFC. Any comparison has to match the
        /// exact value rather than assume a prefix from the nesting.
        /// </summary>
        public static class MobileTokens
        {
            public const string StartKnowledgeBase = "MT_start_WlKnowledgeBase";
            public const string AttachNfcAllowed = "attach_NFCTag";
            public const string StartTaetigket = "App_start_WlTaetigkeit";
            public const string StartWissensCheck = "MT_start_WlWissensCheck";
            /// <summary>
            /// NfcDienstAnmeldungAllowed and NfcDienstAnmeldungRequired hold two separate strings,
            /// App_start_NfcDienstAllowed and App_start_NfcDienstRequired, and nothing in these
            /// constants links one to the other.
            /// </summary>
            public static class Dienst
            {
                public const string StartDienst = "App_start_WlDienst";
                public const string NfcDienstAnmeldungAllowed = "App_start_NfcDienstAllowed";
                public const string NfcDienstAnmeldungRequired = "App_start_NfcDienstRequired";
            }

            public static class Kontrolle
            {
                public const string StartKontrolle = "App_start_WlKontrolle";
                public const string StartMehrgebuehr = "App_start_WlMehrgebuehr";
                public const string StartErsatzFahrschein = "App_start_WlErsatzfahrschein";
                public const string KartenzahlungAllowed = "App_KartenzahlungAllowed";
                public const string JahreskartensucheAllowed = "App_start_WlJahreskartensuche";
            }

            public static class Teams
            {
                public const string TeamsEnabled = "App_can_JoinTeam";
            }
        }

        public static class Taetigkeiten
        {
            public const string ViewTaetigkeiten = "view_Auftragsmodul";
            /// <summary>
            /// CreateAuftrag's value starts with assign_, not create_. A search by prefix for
            /// create_ values finds only Kassabuch.CreateWlTagesBericht.
            /// </summary>
            public const string CreateAuftrag = "assign_Auftrag";
            public const string ViewAllTaetigkeiten = "view_allTaetigkeiten";
            public const string ViewOnlyTodayAndFuture = "view_todayAndFuture";
            public const string EditTaetigkeiten = "edit_Taetigkeiten";
        }

        public static class Map
        {
            /// <summary>
            /// Map.Token is view_Map-Module, which is a different string from ViewMap's view_Map.
            /// It is the only value among these constants that contains a hyphen.
            /// </summary>
            public const string Token = "view_Map-Module";
            public const string ViewMap = "view_Map";
            public const string ViewDienstverwaltung = "view_Map_Dienstverwaltung";
            public const string ViewTeamsverwaltung = "view_Map_Teamsverwaltung";
        }

        public static class Scheine
        {
            public static class Erlagscheine
            {
                public const string ViewErlagscheine = "view_Erlagscheine";
                public const string ViewErlagscheineZuweisung = "view_ErlagscheineZuweisung";
                /// <summary>
                /// ViewErlagscheinePakete holds edit_ErlagscheinePakete, and
                /// Ersatzfahrscheine.ViewErsatzfahrscheinePakete likewise holds an edit_ value.
                /// Code comparing tokens sees only the value.
                /// </summary>
                public const string ViewErlagscheinePakete = "edit_ErlagscheinePakete";
                public const string ViewErlagscheineRueckfuehrung = "view_ErlagscheineRueckfuehrung";
                public const string ViewErlagscheineAusbuchung = "view_ErlagscheineAusbuchung"; 
                /// <summary>
                /// Only Erlagscheine has an export token. The five constants in Ersatzfahrscheine
                /// match the first five here, one for one.
                /// </summary>
                public const string ViewErlagscheineExport = "view_ErlagscheineExport";
            }

            public static class Ersatzfahrscheine
            {
                public const string ViewErsatzfahrscheine = "view_Ersatzfahrscheine";
                public const string ViewErsatzfahrscheineZuweisung = "view_ErsatzfahrscheineZuweisung";
                public const string ViewErsatzfahrscheinePakete = "edit_ErsatzfahrscheinePakete";
                public const string ViewErsatzfahrscheineRueckfuehrung = "view_ErsatzfahrscheineRueckfuehrung";
                public const string ViewErsatzfahrscheineAusbuchung = "view_ErsatzfahrscheineAusbuchung";
            }

            public static class Pools
            {
                public const string ViewPools = "view_Pools";
                public const string EditPools = "edit_Pools";
            }
        }

        public static class TaetigkeitenVerwaltung
        {
            public const string Token = "view_TaetigkeitenVerwaltung";
            public const string ViewTaetigkeitenEditor = "view_TaetigkeitenEditor";
            public const string ViewTaetigkeitenPaketEditor = "view_TaetigkeitenPaketEditor";
        }

        public static class Bericht
        {
            public const string ViewBerichtGebuehrenAbfrage = "view_BerichtGebuehrenAbfrage";
            public const string ViewBerichtLinienAbfrage = "view_BerichtLinienAbfrage";
            public const string ViewBerichtTagesmeldungVollstaendig = "view_BerichtTagesmeldungVollstaendig";
            public const string ViewBerichtAusgestellteMehrgebuehren = "view_BerichtAusgestellteMehrgebuehren";
            /// <summary>
            /// This holds view_BerichtWissensCheckMenu. WissensCheckBericht.ViewWissensCheck below
            /// holds view_BerichtWissensCheck, and WissensCheckTokens.ViewWissensCheck holds
            /// view_WissensCheck, so these are three different strings.
            /// </summary>
            public const string ViewBerichtWissensCheck = "view_BerichtWissensCheckMenu";
            public const string ViewBerichtDurchgefuehrteTaetigkeiten = "view_BerichtDurchgefuehrteTaetigkeiten";
            public const string ViewBerichtKOZulage = "view_BerichtKOZulage";
            public const string ViewTaetigkeitenDetailauswertung = "view_TaetigkeitenDetailauswertung";
            /// <summary>
            /// Each report subgroup lists the view, print and export tokens it has.
            /// DurchgefuehrteTaetigkeitenBericht, KOZulageBericht and
            /// TatigketienDetailauswertungBericht have no view token of their own; their view
            /// tokens sit directly in Bericht, at ViewBerichtDurchgefuehrteTaetigkeiten,
            /// ViewBerichtKOZulage and ViewTaetigkeitenDetailauswertung.
            /// </summary>
            public static class GebuehrenAbfrage
            {
                public const string ViewGebuehrenAbfrage = "view_GebuehrenAbfrage";
                public const string PrintGebuehrenAbfrage = "print_GebuehrenAbfrage";
                public const string ExportGebuehrenAbfrage = "export_GebuehrenAbfrage";
            }
            public static class AusgestellteMehrgebuehren
            {
                public const string ViewAusgestellteMehrgebuehren = "view_AusgestellteMehrgebuehren";
                public const string PrintAusgestellteMehrgebuehren = "print_AusgestellteMehrgebuehren";
                public const string ExportAusgestellteMehrgebuehren = "export_AusgestellteMehrgebuehren";
            }
            public static class LinienAbfrageTokens
            {
                public const string ViewLinienAbfrage = "view_LinienAbfrage";
                public const string PrintLinienAbfrage = "print_LinienAbfrage";
                public const string ExportLinienAbfrage = "export_LinienAbfrage";
            }

            public static class TagesmeldungVollstaendigTokens
            {
                public const string ViewTagesmeldungVollstaendig = "view_TagesmeldungVollstaendig";
                public const string PrintTagesmeldungVollstaendig = "print_TagesmeldungVollstaendig";
                public const string ExportTagesmeldungVollstaendig = "export_TagesmeldungVollstaendig";
            }

            public static class WissensCheckBericht
            {
                public const string ViewWissensCheck = "view_BerichtWissensCheck";
                public const string PrintWissensCheck = "print_WissensCheck";
            }

            public static class DurchgefuehrteTaetigkeitenBericht
            {
                public const string PrintDurchgefuehrteTaetigkeiten = "print_DurchgefuehrteTaetigkeiten";
                public const string ExportDurchgefuehrteTaetigkeiten = "export_DurchgefuehrteTaetigkeiten";
            }

            public static class KOZulageBericht
            {
                public const string PrintKOZulage = "print_KOZulage";
                public const string ExportKOZulageCSV = "export_KOZulageCSV";
            }

            public static class TatigketienDetailauswertungBericht
            {
                public const string ExportDetailAuswertung = "export_TaetigkeitenDetailauswertung";
            }
        }

        public static class Kassabuch
        {
            /// <summary>
            /// The view, create and print tokens of the WlTagesBericht are three separate strings,
            /// and ViewKassabuch is a fourth, so holding one of them implies none of the others.
            /// </summary>
            public const string ViewKassabuch = "view_WlKassabuch";
            public const string ViewWlTagesBericht = "view_WlTagesBericht";
            public const string CreateWlTagesBericht = "create_WlTagesBericht";
            public const string PrintWlTagesBericht = "print_WlTagesBericht";
        }

        public static class WissensCheckTokens
        {
            public const string ViewWissensCheck = "view_WissensCheck";
            public static class WissensCheckMenu
            {
                /// <summary>
                /// These two are the only constants with the manage_ prefix.
                /// </summary>
                public const string ManageFragenPakete = "manage_Fragenpakete";
                public const string ManageVerpflichtendeWissensChecks = "manage_VerpflichtendeWissensChecks";
            }
        }

        public static class DatenkorrekturTokens
        {
            public const string ViewDatenkorrektur = "view_Datenkorrektur";
        }

        public static class AusruestungsVerwaltungTokens
        {
            public const string Token = "view_AusruestungsVerwaltung";
        }

        public static class VerfuegbarkeitsdarstellungTokens
        {
            public const string VerfuegbarkeitsDarstellung = "view_VerfuegbarkeitsDarstellung";
            public const string ViewGruppenverwaltung = "view_VdGruppenverwaltung";
            public const string ViewTagVerwaltung = "view_TagVerwaltung";
        }

    }
}
