using Briraria;

namespace Briraria.Domain
{
    /// <summary>
    /// Each member's attribute pairs an operator symbol with a German long text; the members list
    /// equality first, then the ordering comparisons.
    /// </summary>
    public enum ComparisionCriteria
    {
        [EnumCodeLongText("=", "gleich")]
        EqualTo,

        [EnumCodeLongText("!=", "ungleich")]
        NotEqualTo,

        [EnumCodeLongText(">", "größer als")]
        GreaterThan,

        [EnumCodeLongText("<", "kleiner als")]
        LessThan,

        [EnumCodeLongText(">=", "größer oder gleich als")]
        GreaterThanOrEqualTo,

        [EnumCodeLongText("<=", "kleiner oder gleich als")]
        LessThanOrEqualTo
    }
}
