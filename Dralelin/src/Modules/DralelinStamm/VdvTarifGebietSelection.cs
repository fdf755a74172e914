/*
 * Selectable tariff area, displayed by ToString as its Wabe number, a dash, and its name.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class VdvTarifGebietSelection
{
    public int Wabe { get; set; }

    public string TarifgebietName { get; set; }

    public override string ToString()
    {
        return $"{Wabe} - {TarifgebietName}";
    }
}
