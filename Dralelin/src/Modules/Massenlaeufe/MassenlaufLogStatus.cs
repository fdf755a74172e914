/*
 * Log severity for mass runs; Error is 0 and thus the default.
 */
namespace Dralelin.Modules.Massenlaeufe
{
    public enum MassenlaufLogStatus
    {
        Error,
        Warning,
        Info
    }
}
