/*
 * Lists the possible outcomes of checking a customer's earlier approvals, each with a German
 * description attribute. Values are set explicitly from 0 to 4, so reordering the members keeps
 * their numbers.
 */
using System.ComponentModel;

namespace Dralelin.Abo.Freigabe;

public enum FreigabeStatusVorherigeFreigabe
{
    [Description("Kunde hat bisher noch keinen Vertrag mit diesem Freigeverfahren.")] KundeHatKeinVertrag = 0,
    [Description("Kunde hat Verträge mit dieser Freigabestufe die aber nicht freigegeben sind.")] KundeHatKeineFreigabe = 1,
    [Description("Kunde hat einen Vertrag mit gültiger Freigabe.")] KundeHatGueltigeFreigabe = 2,
    [Description("Kundenweite Freigabestufe ist nicht aktiviert.")] KundenweiteFreigabeNichtAktiviert = 3,
    [Description("Fehler beim Prüfen des Freigabe-Status.")] KonnteNichtGeprueftWerden = 4
}
