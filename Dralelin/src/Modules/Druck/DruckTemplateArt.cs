/*
 * Defines two enums for print templates: DruckTemplateArtBereich, which groups templates by area,
 * and DruckTemplateArt, which names each kind of letter, ticket or email a template can produce.
 * Every member carries an EnumCodeLongText attribute that pairs a short code with a German display
 * text. Each DruckTemplateArt member also carries a System.ComponentModel Description saying where
 * the template is used. Neither enum sets explicit values, so each member's underlying integer is
 * its zero-based position, and inserting or reordering members changes the number of every member
 * after it.
 */
using System.ComponentModel;
using Briraria;

namespace Dralelin.Modules.Druck
{
    /// <summary>
    /// Codes are single characters: None maps to "N", Alle to "*", and the four concrete areas to
    /// their initial letter (A, E, V, K). With no explicit values, None is 0 and is therefore the
    /// value of an uninitialized field.
    /// </summary>
    public enum DruckTemplateArtBereich
    {
        [EnumCodeLongText("N", "Kein Bereich")]
        None,
        [EnumCodeLongText("*", "Alle Bereiche")]
        Alle,
        [EnumCodeLongText("A", "Abo")]
        Abo,
        [EnumCodeLongText("E", "EBE")]
        Ebe,
        [EnumCodeLongText("V", "Vertriebsabrechnung")]
        Vertriebsabrechnung,
        [EnumCodeLongText("K", "Kunde")]
        Kunde
    }

    /// <summary>
    /// The codes here are mostly the member name itself. The exceptions are None ("-"),
    /// AllgemeineGeschaeftsBedingungen ("AGB") and EinzelfahrtPapierTicket, whose code spells
    /// "Papierticket" with a lower-case t. None is member 0 and so the default value.
    /// </summary>
    public enum DruckTemplateArt
    {
        /// <summary>
        /// None uses the text "Keine Druckvorlage" in both attributes, so it displays the same
        /// whichever attribute a caller reads.
        /// </summary>
        [EnumCodeLongText("-", "Keine Druckvorlage")]
        [Description("Keine Druckvorlage")] None,
        [EnumCodeLongText("KundenErstAnschreiben", "Kunden Erstanschreiben")]
        [Description("Das Anschreiben welches der Kunde bei Vertragsabschluss erhaltet.")] KundenErstAnschreiben,
        [EnumCodeLongText("AGB", "Allgemeine Geschäftsbedingungen")]
        [Description("Die Allgemeinen Geschäftsbedingungen.")] AllgemeineGeschaeftsBedingungen,
        /// <summary>
        /// Per the description, these generic customer documents are the templates offered through
        /// 'Neu aus Vorlage' in the customer Regiezentrum; DiverseVertragsbezogeneDokumente and
        /// DiverseVertragsbezogeneEbeDokumente play the same role for ABO and EBE contracts.
        /// </summary>
        [EnumCodeLongText("DiverseKundenbezogeneDokumente", "Allgemeine Dokumente")]
        [Description("Alle nicht spezifischen Kundendokumente. Diese können über 'Neu aus Vorlage' im Kunden Regiezentrum generiert werden.")]
        DiverseKundenbezogeneDokumente,
        /// <summary>
        /// Rechnung is the printed invoice used by both mass runs and single processes; its email
        /// counterpart RechnungVersandEmail is tied by its description to the invoice-dispatch mass
        /// run.
        /// </summary>
        [EnumCodeLongText("Rechnung", "Rechnungsschreiben")]
        [Description("Wird von Massenläufen und Einzelprozessen für das Erstellen von Rechnungen des Vertrages verwendet.")]
        Rechnung,
        /// <summary>
        /// Kuendigung is the printed cancellation letter; KuendigungVersandEmail, the last member,
        /// is the email sent for the same event.
        /// </summary>
        [EnumCodeLongText("Kuendigung", "Kündigungsschreiben")]
        [Description("Das Schreiben welches für einen Vertrag bei der Kündigung erstellt wird.")] Kuendigung,
        [EnumCodeLongText("SepaMandatFormular", "SEPA Mandat-Formular")]
        [Description("Das Schreiben welches an die zahlende Rolle des Vertrages gesendet wird, damit neue SEPA-informationen ermittelt werden können.")]
        SepaMandatFormular,
        [EnumCodeLongText("ProduktTausch", "Produkttausch")]
        [Description("Das Schreiben welches bei Tausch von einem Vertragsprodukt auf ein anderes verwendet wird.")] ProduktTausch,
        [EnumCodeLongText("VeranstaltungFahrscheinZusammenfassung", "Zusammenfassung Veranstaltungsfahrscheine")]
        [Description(
            "Das Schreiben welches über das Veranstaltungs-Fahrschein-Modul erstellt wird. Vorlage für Fahrscheine für Veranstaltungen.")]
        VeranstaltungFahrscheinZusammenfassung,
        [EnumCodeLongText("Mahnschreiben", "Mahnschreiben")]
        [Description("Das Schreiben welches bei Zahlungsrückständen verwendet wird.")] Mahnschreiben,
        /// <summary>
        /// Strafantrag describes a single EBE incident within a Strafantrag process, while
        /// StrafantragAnlage supplies accompanying information and is created for a customer
        /// holding EBE contracts.
        /// </summary>
        [EnumCodeLongText("Strafantrag", "Strafantrag")]
        [Description("Dokument welches nähere Informationen zu einem EBE-Vorfall in einem Strafantragsprozess liefert.")]
        Strafantrag,
        [EnumCodeLongText("StrafantragAnlage", "Strafantraganlage")]
        [Description("Dokument welches Informationen zu einem Strafantrag liefert. Wird für eine Kunden mit EBE-Verträgen erstellt.")]
        StrafantragAnlage,
        [EnumCodeLongText("DiverseVertragsbezogeneDokumente", "Diverse vertragsbezogene ABO-Dokumente")]
        [Description(
            "Alle nicht spezifischen Vertragsdokumente. Diese können über 'Neu aus Vorlage' im Vertrag Regiezentrum generiert werden.")]
        DiverseVertragsbezogeneDokumente,
        [EnumCodeLongText("DiverseVertragsbezogeneEbeDokumente", "Diverse vertragsbezogene EBE-Dokumente")]
        [Description(
            "Alle nicht spezifischen Vertragsdokumente. Diese können über 'Neu aus Vorlage' im EBE Regiezentrum generiert werden.")]
        DiverseVertragsbezogeneEbeDokumente,
        /// <summary>
        /// AboPapierTicket is the regular paper ticket for ABO contracts; AboErsatzPapierTicket is
        /// used instead when the original has been lost.
        /// </summary>
        [EnumCodeLongText("AboPapierTicket", "Papierticket für AboVerträge")]
        [Description(
            "Ein Papierticket welches für das Ausstellen der Fahrtberechtigung verwendet wird. Kann über 'neu aus Vorlage' im ABO-Regiezentrum erstellt werden.")]
        AboPapierTicket,
        [EnumCodeLongText("AboErsatzPapierTicket", "Ersatz-Papierticket für AboVerträge")]
        [Description("Ein Papierticket welches für das Ausstellen der Fahrtberechtigung verwendet wird, wenn das Original verloren gegangen ist.")]
        AboErsatzPapierTicket,
        [EnumCodeLongText("LagerBuchung", "Lagerbuchung")]
        [Description("Das Schreiben welches bei Lagerbuchungen verwendet wird.")] LagerBuchung,
        [EnumCodeLongText("EbeVertragsdatenAuszug", "EBE-Vertragsdatenauszug")]
        [Description("Das Schreiben welches Vertragsinformationen zu einem EBE bereitstellen soll.")] EbeVertragsdatenAuszug,
        [EnumCodeLongText("AboVertragsdatenAuszug", "ABO-Vertragsdatenauszug")]
        [Description("Das Schreiben welches Vertragsinformationen zu einem ABO bereitstellen soll.")] AboVertragsdatenAuszug,
        [EnumCodeLongText("Schichtbericht", "Schichtbericht")]
        [Description(
            "Das Schreiben welches Informationen über eine Schicht bereitstellt. Zeigt welche Einnahmen der Vertiebstellen-Mitarbeiter in seiner Schicht eingenommen hat.")]
        Schichtbericht,
        [EnumCodeLongText("MassenlaufProtokoll", "Massenlauf Protokoll")]
        [Description(
            "Das Schreiben welches bei Massenläufen verwendet wird um nähere Informationen zum Prozessablauf bereitzustellen")]
        MassenlaufProtokoll,
        [EnumCodeLongText("ZahlungsAufforderung", "Zahlungsaufforderung")]
        [Description("Das Schreiben welches versendet wird um den Zahlenden des Vertrages auf eine offene Rechnung hinzuweisen.")]
        ZahlungsAufforderung,
        /// <summary>
        /// The three Ersatzkarte letters are chosen by case, according to their descriptions:
        /// ErsatzkartePrenotification when the replacement card is charged, ErsatzkarteOhneZahlung
        /// when it is free, and ErsatzkarteEndeAppGueltigkeit when the app validity has expired.
        /// </summary>
        [EnumCodeLongText("ErsatzkartePrenotification", "Ersatzkarte mit Zahlung Anschreiben")]
        [Description("Das Schreiben welches bei der Bestellung einer Ersatzkarte verwendet wird, insofern der Ersatz kostenpflichtig ist.")]
        ErsatzkartePrenotification,
        [EnumCodeLongText("ErsatzkarteOhneZahlung", "Ersatzkarte ohne Zahlung Anschreiben")]
        [Description("Das Schreiben welches bei der Bestellung einer Ersatzkarte verwendet wird, insofern der Ersatz kostenfrei ist.")]
        ErsatzkarteOhneZahlung,
        [EnumCodeLongText("ErsatzkarteEndeAppGueltigkeit", "Ersatzkarten Ende-Appgültigkeit Anschreiben")]
        [Description("Das Schreiben welches bei der Bestellung einer Ersatzkarte verwendet wird, insofern die App-Gültigkeit abgelaufen ist.")]
        ErsatzkarteEndeAppGueltigkeit,
        [EnumCodeLongText("KundenAnschreiben", "Kundenanschreiben")]
        [Description("Das Schreiben welches bei allgemeinen Kundenanschreiben verwendet wird.")] KundenAnschreiben,
        [EnumCodeLongText("Fahrpreisbescheinigung", "Fahrpreisbescheinigung")]
        [Description("Das Schreiben welches dem Kunden eine Übersicht über die Kosten seiner Fahrtberechtigung gibt.")] Fahrpreisbescheinigung,
        /// <summary>
        /// IbanPrenotification is created when the current mandate changes and tells the payer
        /// where future direct debits will be drawn; SepaMandatFormular instead asks the paying
        /// role for new SEPA data.
        /// </summary>
        [EnumCodeLongText("IbanPrenotification", "Iban-Prenotification")]
        [Description("Informationsschreiben welches bei Änderung des aktuellen Mandats erstellt wird, um den Zahler hinzuweisen wo die Lastschrift zukünftig läuft.")]
        IbanPrenotification,
        /// <summary>
        /// The two Uebernahmeprotokoll members split handover reports by what is handed over:
        /// hardware or consumables.
        /// </summary>
        [EnumCodeLongText("UebernahmeProtokollHardware", "Übernahmeprotokoll für Hardware")]
        [Description("Das Schreiben welches bei der Übernahme von Hardware verwendet wird.")] UebernahmeProtokollHardware,
        [EnumCodeLongText("UebernahmeProtokollVerbrauchsmaterial", "Übernahmeprotokoll für Verbrauchsmaterial")]
        [Description("Das Schreiben welches bei der Übernahme von Verbrauchsmaterial verwendet wird.")] UebernahmeProtokollVerbrauchsmaterial,
        /// <summary>
        /// The code string here is "EinzelfahrtPapierticket", which differs in case from the member
        /// name EinzelfahrtPapierTicket. Code lookups and name lookups therefore do not give the
        /// same string for this member.
        /// </summary>
        [EnumCodeLongText("EinzelfahrtPapierticket", "Papierticket für Einzelfahrten")]
        [Description("Ein Einmalticket welches für das Ausstellen der Fahrtberechtigung verwendet wird.")]
        EinzelfahrtPapierTicket,
        /// <summary>
        /// BarcodeTicket carries a scannable barcode and Wertmarken a value stamp; both issue a
        /// travel entitlement, like the paper tickets above.
        /// </summary>
        [EnumCodeLongText("BarcodeTicket", "Barcode Ticket")]
        [Description("Ein Ticket welches für das Ausstellen der Fahrtberechtigung verwendet wird, beinhaltet einen Barcode zum Scannen.")]
        BarcodeTicket,
        [EnumCodeLongText("Wertmarken", "Wertmarken")]
        [Description("Ein Ticket welches für das Ausstellen der Fahrtberechtigung verwendet wird, beinhaltet eine Wertmarke.")] Wertmarken,
        /// <summary>
        /// Freigabemitteilung is the letter produced when an ABO contract's approval status
        /// changes, for example on rejection or acceptance. FreigabemitteilungEmail carries the
        /// same notice by email, and FreigabePartnerMitteilungEmails goes to a partner who must
        /// approve or reject a new contract.
        /// </summary>
        [EnumCodeLongText("Freigabemitteilung", "Freigabemitteilung")]
        [Description(
            "Das Schreiben welches erstellt wird insofern sich der Freigabestatus eines ABO-Vertrags ändert. Z.B. bei Ablehnung/Annahme")]
        Freigabemitteilung,
        /// <summary>
        /// AboPauseAnschreiben is the letter for a paused ABO contract; AboPauseEmail is the email
        /// for the same event.
        /// </summary>
        [EnumCodeLongText("AboPauseAnschreiben", "AboPause-Anschreiben")]
        [Description("Das Schreiben welches erstellt wird insofern ein ABO-Vertrag pausiert wird.")] AboPauseAnschreiben,
        [EnumCodeLongText("EbeErlassAnschreiben", "EBE-Erlassanschreiben")]
        [Description("Das Schreiben welches erstellt wird insofern ein EBE-Vertrag erlassen wird.")] EbeErlassAnschreiben,
        [EnumCodeLongText("Ratenvertrag", "Ratenvertrag")]
        [Description("Das Schreiben welches bei Ratenverträgen verwendet wird.")] Ratenvertrag,
        /// <summary>
        /// From here to the end of the enum, every member is an email template according to its
        /// description rather than a printed document.
        /// </summary>
        [EnumCodeLongText("BarcodeTicketVersandEmail", "Email für den Barcodeticketversand")]
        [Description("Die Email welche für den Versand von Barcodetickets verwendet wird.")] BarcodeTicketVersandEmail,
        [EnumCodeLongText("RechnungVersandEmail", "Email für den Rechnungsversand")]
        [Description("Vorlage für Rechnungsemails. Wird während des Rechnungsversand-Massenlaufs erstellt und versendet.")]
        RechnungVersandEmail,
        /// <summary>
        /// AboOnlineDiverseEmails covers several processes with one kind; per its description, the
        /// binding values decide which process a given email template serves.
        /// </summary>
        [EnumCodeLongText("AboOnlineDiverseEmails", "Emails für Abo-Online")]
        [Description(
            "Diverse Emails welche im Abo Online verwendet werden. Die Bindungswerte geben an für welchen Prozess die Emailvorlage verwendet wird.")]
        AboOnlineDiverseEmails,
        [EnumCodeLongText("WebKundeDiverseEmails", "Emails für Online-Kunden")]
        [Description("Diverse Emails für Webkunden. Zum Beispiel bei Registrierung von neuen Benutzern über die Weboberfläche")]
        WebKundeDiverseEmails,
        [EnumCodeLongText("MTAccountDiverseEmails", "Emails für MT-Accounts")]
        [Description("Diverse Emails für Accounts der mobilen Terminals.")] MTAccountDiverseEmails,
        [EnumCodeLongText("ServiceAnfrageDiverseEmails", "Emails für Serviceanfragen")]
        [Description("Diverse Emails für Serviceanfragen.")] ServiceAnfrageDiverseEmails,
        [EnumCodeLongText("SepaMassenlaufDiverseEmails", "Emails für den SEPA-Massenlauf")]
        [Description("Diverse Emails die während des Sepamassenlaufs versendet werden.")] SepaMassenlaufDiverseEmails,
        /// <summary>
        /// Per the description, these non-specific contract emails can be sent by the mass process
        /// 'Mailversand neuer EMails' from the extended search in the ABO Regiezentrum.
        /// </summary>
        [EnumCodeLongText("DiverseVertragsbezogeneEmails", "Diverse vertragsbezogene Emails")]
        [Description(
            "Alle nicht spezifischen Vertrags-EMails. Diese können beim Massenprozess 'Mailversand neuer EMails' über die erweiterte Suche im ABO Regiezentrum versendet werden.")]
        DiverseVertragsbezogeneEmails,
        [EnumCodeLongText("DiverseBerichtVersandEmails", "Diverse Berichtversand-Emails")]
        [Description("Diverse Emails die für den Versand von Berichten verwendet werden.")] DiverseBerichtVersandEmails,
        [EnumCodeLongText("AboPauseEmail", "Email für die ABO-Pause")]
        [Description("Die Email welche versendet wird insofern ein ABO-Vertrag pausiert wird.")] AboPauseEmail,
        [EnumCodeLongText("FreigabemitteilungEmail", "Emails für die Freigabe")]
        [Description("Die Email welche versendet wird insofern sich der Freigabestatus eines ABO-Vertrags ändert. Z.B. bei Ablehnung/Annahme")]
        FreigabemitteilungEmail,
        [EnumCodeLongText("FreigabePartnerMitteilungEmails", "Emails für die Freigabepartner")]
        [Description("Die Email welche versendet wird, insofern ein Freigabepartner einen neuen Vertrag freigeben/ablehnen muss.")]
        FreigabePartnerMitteilungEmails,
        [EnumCodeLongText("MobileShopKaufEmails", "Emails für die Käufe aus Maas-App")]
        [Description("Die Email welche nach dem erfolgreichen Einkauf aus der Maas App versendet werden soll.")] MobileShopKaufEmails,
        /// <summary>
        /// As the last member, this has the highest underlying value; adding new kinds after it
        /// leaves all existing numbers unchanged.
        /// </summary>
        [EnumCodeLongText("KuendigungVersandEmail", "Emails für die Kündigung eines Vertrags")]
        [Description("Die Email welche versendet wird, insofern ein Vertrag gekündigt wird.")] KuendigungVersandEmail
    }
}
