/*
 * Three independent on/off switches, all false until set, with no logic.
 */
namespace Dralelin.Modules.BenutzerVerwaltung.Config;

public sealed class BenutzerGruppenFeatureConfig : IBenutzerGruppenFeatureConfig
{
    public bool ProduktSortimentZuweisungAktiv { get; set; }

    public bool VererbungAktiv { get; set; }

    public bool TerminalTokenAktiv { get; set; }
}
