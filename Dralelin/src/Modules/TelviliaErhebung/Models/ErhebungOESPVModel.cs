namespace Dralelin.Modules.TelviliaErhebung.Models
{
    /// <summary>
    /// Modell für OPNVErhebungen.
    /// </summary>
    public sealed class ErhebungOESPVModel : ErhebungModel
    {
        /// <summary>
        /// Gets or sets Einsatznummer.
        /// </summary>
        public string EinsatzNummer { get; set; }
    }
}
