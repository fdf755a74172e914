/*
 * Carries the new and the previous state of a VerkehrsUnternehmenKaSam, and both must be set at
 * initialization.
 */
namespace Dralelin.Modules.DralelinStamm;

public sealed class KaSamWeitergebenActionContext
{
    public required VerkehrsUnternehmenKaSam NewEntity { get; set; }

    public required VerkehrsUnternehmenKaSam OldEntity { get; set; }
}
