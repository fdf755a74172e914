/*
 * Lists the states of a payment plan line. Every code equals its member name except
 * ManuellErstellt, whose code is ManuellAktiv.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem.ZahlungsPlan;

public enum ZahlungsPlanZeileStatusTyp
{
    [EnumCodeLongText("Aktiv", "Zahlungsplanzeile ist aktiv")]
    Aktiv,
    [EnumCodeLongText("Deaktiviert", "Zahlungsplanzeile ist deaktiviert")]
    Deaktiviert,
    [EnumCodeLongText("Verbucht", "Zahlungsplanzeile wurde verbucht")]
    Verbucht,
    [EnumCodeLongText("Abgebrochen", "Zahlungsplanzeile wird nicht mehr vearbeitet")]
    Abgebrochen,
    /// <summary>
    /// Unbekannt is 4, not 0, so an unset value reads as Aktiv.
    /// </summary>
    [EnumCodeLongText("Unbekannt", "Zahlungsplanzeilentyp unbekannt")]
    Unbekannt,
    [EnumCodeLongText("Erstellt", "Zahlungsplanzeile wurde erstellt")]
    Erstellt,
    [EnumCodeLongText("Storniert", "Zahlungsplanzeile soll als Storno verbucht werden")]
    Storniert,
    [EnumCodeLongText("ManuellAktiv", "Zahlungsplanzeile Aktiv (manuelle Anlage)")]
    ManuellErstellt
}
