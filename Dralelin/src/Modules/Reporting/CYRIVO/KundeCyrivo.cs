/*
 * Holds KundeNummer and KundeName; ToString returns only the name, not the number.
 */
namespace Dralelin.Modules.Reporting.CYRIVO;

public sealed class KundeCyrivo
{
    public int KundeNummer { get; set; } = default;
    public string KundeName { get; set; } = default;

    public override string ToString()
    {
        return $"{KundeName}";
    }
}
