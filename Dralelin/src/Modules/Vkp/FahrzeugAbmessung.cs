using Briraria.Domain;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Fahrzeugabmessung.
    /// </summary>
    public sealed class FahrzeugAbmessung : DbEntity
    {
        /// <summary>
        /// Gets or sets den Objektstart.
        /// </summary>
        public double ObjektStart { get; set; }

        /// <summary>
        ///  Gets or sets das Objektende.
        /// </summary>
        public double ObjektEnde { get; set; }

        /// <summary>
        /// Gets or sets die AbmessungHöhe.
        /// </summary>
        public Abmessung AbmessungHöhe { get; set; }

        /// <summary>
        ///  Gets or sets die AbmessungBreite.
        /// </summary>
        public Abmessung AbmessungBreite { get; set; }

        /// <summary>
        ///  Gets or sets die AbmessungLänge.
        /// </summary>
        public Abmessung AbmessungLänge { get; set; }
    }
}
