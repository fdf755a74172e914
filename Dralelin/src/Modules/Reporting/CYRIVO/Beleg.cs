/*
 * Wraps a document number and can shorten its displayed form.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class Beleg
{
    public string BelegnummerNummer { get; set; } = default;

    public override string ToString()
    {
        // Values longer than 16 characters that start with B lose their first 16, so a
        // 20-character value shows its last 4.
        if (BelegnummerNummer.Length > 16 && BelegnummerNummer.StartsWith("B"))
            return $"{BelegnummerNummer.Remove(0, 16)}";
        else
            return BelegnummerNummer;
    }
}
