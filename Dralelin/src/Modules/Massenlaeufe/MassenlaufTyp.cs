/*
 * Lists the kinds of mass run, each with an explicit number and a German Description used as its
 * display label. The numbers run without gaps from 1 to 36, so the default value 0 matches no
 * named member and can stand for an unset type.
 */
using System.ComponentModel;

namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufTyp
    {
        /// <summary>
        /// Because the values are explicit, reordering members does not change any kind's number;
        /// the highest number in use is 36.
        /// </summary>
        [Description("Sollstellung")]
        Sollstellung = 1,
        /// <summary>
        /// The SEPA-related runs are spread over several numbers: import 2, direct debit 3, return
        /// debit 9 and credit 29.
        /// </summary>
        [Description("SEPA-Import")]
        SepaImport = 2,
        [Description("SEPA-Lastschrift")]
        SepaLastschrift = 3,
        [Description("Abo Hintergrundlauf")]
        AboHintergrundLauf = 4,
        [Description("Mahnungslauf")]
        Mahnlauf = 5,
        [Description("SAP-Export")]
        SAPExport = 6,
        [Description("Rechnungslegung")]
        Rechnung = 7,
        [Description("Rechnungsversand")]
        RechnungVersand = 8,
        [Description("SEPA-Rücklastschrift")]
        SepaRuecklastschrift = 9,
        /// <summary>
        /// MassenEmailVersand (10) is a separate kind from RechnungVersand (8), which dispatches
        /// invoices.
        /// </summary>
        [Description("Massenmailversand")]
        MassenEmailVersand = 10,
        [Description("EBE-Zuweisung")]
        EbeVorfallZuweisung = 11,
        [Description("Zurücksetzen von Mahnstufen")]
        ResetMahnstufen = 12,
        [Description("Deaktivieren von Kunden")]
        KundenDeaktivieren = 13,
        [Description("Verträge kündigen")]
        Kuendigung = 14,
        [Description("ABO-Zuweisung")]
        AboZuweisung = 15,
        [Description("Verträge deaktivieren")]
        VertraegeDeaktivieren = 16,
        [Description("Ersatzkarten-Massenlauf")]
        ErsatzkartenMassenlauf = 17,
        [Description("Zahlungsplan")]
        ZahlungsPlanMassenlauf = 18,
        [Description("Umbuchung Dachverband")]
        DachverbandUmbuchung = 19,
        [Description("Nachberechnung Preismatrix")]
        PreisMatrixNachberechnung = 20,
        [Description("Vertrag-Verlängerung")]
        VertragsVerlaengerung = 21,
        [Description("Mindestabnahme-Nachbuchung")]
        MindestabnahmeNachbuchung = 22,
        [Description("Produkttausch")]
        Produkttausch = 23,
        [Description("Statische Berechtigungen Ausgeben")]
        StatischeBerechtigung = 24,
        [Description("Massenpersonalisierer Export")]
        Massenpersonalisierer = 25,
        [Description("Wertmarken Ausgeben")]
        WertmarkenAusgabe = 26,
        [Description("Massen Verbuchung")]
        MassenVertragVerbuchung = 27,
        [Description("Datei Upload")]
        DateiUpload = 28,
        [Description("SEPA-Gutschrift")]
        SepaGutschrift = 29,
        [Description("Guthabenvortrag")]
        GuthabenVortrag = 30,
        [Description("Hauptbuch-Export")]
        HaupbuchExport = 31,
        [Description("Abo-Pausierung")]
        AboPausierung = 32,
        [Description("Nachweiskontrolle")]
        Nachweiskontrolle = 33,
        /// <summary>
        /// The two Zahlungsdienstleister runs are numbered as a pair: 34 for the proposal and 35
        /// for the handover.
        /// </summary>
        [Description("Zahlungsdienstleister Vorschlag")]
        ZahlungsDienstleisterVorschlag = 34,
        [Description("Zahlungsdienstleister Abgabe")]
        ZahlungsDienstleisterAbgabe = 35,
        [Description("IBAN Verifizierung ")]
        IbanVerifizierung = 36
    }
}
