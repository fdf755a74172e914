/*
 * Block-list status codes with explicit numbers, each labelled by EnumDisplayName with a text that
 * starts with that same number. The numbers are not contiguous, so casting an arbitrary int can
 * yield a value with no member and no display name.
 */
using Briraria;

namespace Dralelin.Modules.VdvKa
{
    public enum SperrlistenStatusCode
    {
        /// <summary>
        /// Zero is the default of an unset field of this enum, so such a value reads as
        /// KeineAngabe.
        /// </summary>
        [EnumDisplayName("0 - Keine Angabe")]
        KeineAngabe = 0,

        [EnumDisplayName("1 - Undefiniert")]
        Undefiniert = 1,

        [EnumDisplayName("2 - Gestohlen (NM/APP/SAM)")]
        Gestohlen = 2,

        [EnumDisplayName("3 - Verloren (NM/APP/SAM)")]
        Verloren = 3,

        /// <summary>
        /// Values jump from 3 to 13 here; 4 through 12 have no member, and Enum.IsDefined returns
        /// false for them.
        /// </summary>
        [EnumDisplayName("13 - Zahlungsverzug (BER)")]
        ZahlungsverzugBerechtigung = 13,

        [EnumDisplayName("14 - Zertifikatsperre (NM/SAM/Schlüssel)")]
        Zertifikatsperre = 14,

        [EnumDisplayName("15 - Verstoß gegen die Beförderungsbedingungen (BER/APP)")]
        VerstossGegenBefoerderungsbedingungen = 15,

        [EnumDisplayName("16 - Teilnahmevertrag nicht eingehalten (ORG)")]
        TeilnahmevertragNichtEingehalten = 16,

        [EnumDisplayName("17 - Nicht zertifizierte Komponenten eingesetzt (ORG)")]
        NichtZertifizierteKomponentenEingesetzt = 17,

        [EnumDisplayName("18 - Zahlungsverpflichtungen nicht eingehalten (ORG)")]
        ZahlungsVerpflichtungenNichtEingehalten = 18,

        [EnumDisplayName("19 - Fehlverhalten im ION (ORG)")]
        FehlverhaltenImION = 19,

        [EnumDisplayName("20 - Transaktionen, die von einem Teilnehmer eingereicht werden, weisen Unregelmäßigkeiten auf (ORG)")]
        TransaktionenDesTeilnehmersWeisenUnregelmaessigkeitenAuf = 20,

        [EnumDisplayName("21 - Kündigung von Verträgen (ORG)")]
        KuendigungVonVertraegen = 21,

        [EnumDisplayName("22 - Defektes Medium (NM/APP)")]
        DefektesMedium = 22,

        [EnumDisplayName("23 - Organisation obsolet (ORG)")]
        OrganisationObsolet = 23,

        [EnumDisplayName("24 - Kompromittierung/Missbrauch eines Schlüssels/eines Zertifikates (Key)")]
        KompromittierungEinesSchluesselOderZertifikates = 24,

        [EnumDisplayName("25 - APP (NM) nach Vertragsende/Verträgsänderung nicht zurückgegeben")]
        AppNachVertragsendeOderVertragsaenderungNichtZurueckgegeben = 25,

        [EnumDisplayName("26 - Produkt war bereits deaktiviert")]
        ProduktBereitsDeaktiviert = 26,

        [EnumDisplayName("27 - Objekt bereits vorhanden")]
        ObjektBereitsVorhanden = 27,
        
        /// <summary>
        /// The only member after 27; 28 and 29 have no member. A changed number here must also
        /// change the leading number in its display text.
        /// </summary>
        [EnumDisplayName("30 - Austausch KA-Medium mit Berechtigungen eines Fremd-KVP")]
        AustauschMediumMitBerechtigungEinesFremdKvp = 30
    }
}
