/*
 * Lists the collection agencies a case can be handed over to. None is 0 and has an empty code.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;
public enum InkassoAbgabeTyp
{
    [EnumCodeLongText("", "None")]
    None,

    [EnumCodeLongText("AnNoText", "AnNoText")]
    AnNoText,

    [EnumCodeLongText("Creditreform", "Creditreform")]
    Creditreform,

    [EnumCodeLongText("FirstDebit", "First Debit")]
    FirstDebit,
}
