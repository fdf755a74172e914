using Briraria.Domain;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Messung für fahrzeugüberschreitungserkennung.
    /// </summary>
    public sealed class FahrzeugMessungSchnitt
    {
        /// <summary>
        /// Gets or sets MeasuredWidth.
        /// </summary>
        public double MeasuredWidth { get; set; }

        /// <summary>
        /// Gets or sets RelevantWidth.
        /// </summary>
        public double RelevantWidth { get; set; }

        /// <summary>
        /// Gets or sets MaxZ.
        /// </summary>
        public double MaxZ { get; set; }

        /// <summary>
        /// Gets or sets MinZ.
        /// </summary>
        public double MinZ { get; set; }

        /// <summary>
        /// Gets MidZ.
        /// </summary>
        public double MidZ => (MaxZ + MinZ) / 2.0;
    }
}
