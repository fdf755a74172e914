using Briraria.Domain;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Abmessung.
    /// </summary>
    public sealed class Abmessung
    {
        /// <summary>
        /// Gemessener Wert.
        /// </summary>
        public double Gemessen { get; set; }

        /// <summary>
        /// Relevanter Wert.
        /// </summary>
        public double Relevant { get; set; }

        /// <summary>
        /// Abzug
        /// </summary>
        public double Abzüge => Gemessen - Relevant;
    }
}
