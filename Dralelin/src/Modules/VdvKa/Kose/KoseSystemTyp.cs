/*
 * Kose system kinds, each tagged with a short code and long text; None carries an empty long text.
 */
using Briraria;

namespace Dralelin.Modules.VdvKa.Kose
{
    public enum KoseSystemTyp
    {
        [EnumCodeLongText("None", "")]
        None,
        [EnumCodeLongText("DL", "DL-System")]
        DL,
        [EnumCodeLongText("KVP", "KVP-System")]
        KVP,
        [EnumCodeLongText("PV", "PV-System")]
        PV
    }
}
