/*
 * Lists the variables that can appear in a SEPA remittance text. Each code equals the member name,
 * and each long text ends with that code in angle brackets, so the two must stay in step.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.Shared.Sepa;

public enum SepaVerwendungszweckTextVariablen
{
    [EnumCodeLongText("Vertragsnummer", "Vertragsnummer <Vertragsnummer>")]
    Vertragsnummer,
    [EnumCodeLongText("NaechsteAbbuchung", "Nächste Abbuchung <NaechsteAbbuchung>")]
    NaechsteAbbuchung,
    [EnumCodeLongText("MandatsReferenz", "MandatsReferenz <MandatsReferenz>")]
    MandatsReferenz,
    /// <summary>
    /// AktuellerBetrag is labelled as the current instalment, while Betrag below is labelled as the
    /// next one, so the plainer name does not mean the current amount.
    /// </summary>
    [EnumCodeLongText("AktuellerBetrag", "Aktuelle Rate <AktuellerBetrag>")]
    AktuellerBetrag,
    [EnumCodeLongText("Betrag", "Nächste Rate <Betrag>")]
    Betrag,
    [EnumCodeLongText("Abrechnungszeitraum", "Abrechnungszeitraum <Abrechnungszeitraum>")]
    Abrechnungszeitraum,
    [EnumCodeLongText("VertragsKey", "Vertragsschlüssel <VertragsKey>")]
    VertragsKey,
    [EnumCodeLongText("OnlineRegistrierungsCode", "Online-Registrierungscode <OnlineRegistrierungsCode>")]
    OnlineRegistrierungsCode,
    [EnumCodeLongText("KundenReferenznummer", "Kundenreferenznummer <KundenReferenznummer>")]
    KundenReferenznummer,
    [EnumCodeLongText("IbanVerifizierungCode", "Iban-Freigabecode <IbanVerifizierungCode>")]
    IbanVerifizierungCode
}
