/*
 * Lists the child grading levels: without Freifahrtbescheid, first through third child, and a
 * special own share. The codes are short strings in mixed case.
 */
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

public enum KindStaffelung
{
    [EnumCodeLongText("oFFB", "ohne Freifahrtbescheid")]
    OhneFreifahrtBescheid,
    [EnumCodeLongText("erstes", "erstes Kind")]
    ErstesKind,
    [EnumCodeLongText("zweites", "zweites Kind")]
    ZweitesKind,
    [EnumCodeLongText("drittes", "drittes Kind")]
    DrittesKind,
    [EnumCodeLongText("sEA", "spezieller Eigenanteil")]
    SpeziellerEigenanteil
}
