/*
 * Duty status values 0 to 9, each tagged with EnumCodeLongText whose code equals the member name
 * and whose long text is the display label. Values are explicit, so reordering members keeps their
 * numbers, and 0 as the default of an unset field reads as Unbekannt.
 */
using Briraria;

namespace Dralelin.Modules.WL.Dienstplan
{
    public enum DienstStatus
    {
        /// <summary>
        /// Unbekannt
        /// </summary>
        [EnumCodeLongText("Unbekannt", "Unbekannt")]
        Unbekannt = 0,

        /// <summary>
        /// Kein Dienst vorhanden
        /// </summary>
        [EnumCodeLongText("KeinDienst", "Kein Dienst")]
        KeinDienst = 1,

        /// <summary>
        /// The long text shown for this member speaks of the registration period not yet being
        /// reached, which is wider than its code.
        /// </summary>
        [EnumCodeLongText("AnmeldungNichtNotwendig", "Anmeldungs-Zeitraum noch nicht erreicht")]
        AnmeldungNichtNotwendig = 2,

        [EnumCodeLongText("AnmeldungErlaubt", "Anmeldung Erlaubt")]
        AnmeldungErlaubt = 3,

        [EnumCodeLongText("Angemeldet", "Angemeldet")]
        Angemeldet = 4,

        [EnumCodeLongText("AngemeldetOutOfRange", "Anmeldung nicht im erlaubten Zeitraum")]
        AngemeldetOutOfRange = 5,

        [EnumCodeLongText("AnmeldungErforderlich", "Anmeldung Erforderlich")]
        AnmeldungErforderlich = 6,

        [EnumCodeLongText("AbmeldungErforderlich", "Abmeldung Erforderlich")]
        AbmeldungErforderlich = 7,

        [EnumCodeLongText("AbmeldungOutOfRange", "Abmeldung nicht im erlaubten Zeitraum")]
        AbmeldungOutOfRange = 8,

        [EnumCodeLongText("Abgemeldet", "Abgemeldet")]
        Abgemeldet = 9
    }
}
