/*
 * Lists ledger account kinds with one-letter codes. None is 0 and has both an empty code and an
 * empty text.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum SachkontoTyp
{
    [EnumCodeLongText("", "")]
    None,
    [EnumCodeLongText("A", "Aufwandskonto")]
    Aufwand,
    [EnumCodeLongText("E", "Erlöskonto")]
    Erloes,
    [EnumCodeLongText("M", "Mitbuchkonto")]
    Mitbuch,
    [EnumCodeLongText("V", "Verrechnungskonto")]
    Verrechnung,
    [EnumCodeLongText("B", "Bestandskonto")]
    Bestand,
}
