namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell für OPNVErhebungen.
    /// </summary>
    public sealed class ErhebungSPNVModel : ErhebungModel
    {
    }
}
