using System.Collections.Generic;

namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Stellt die Messdaten aus der db dar.
    /// </summary>
    public sealed class FahrzeugMessung
    {
        /// <summary>
        /// Gets or sets FahrzeugAbmessungen.
        /// </summary>
        public Quader FahrzeugAbmessungen { get; set; }

        /// <summary>
        /// Gets or sets Profile.
        /// </summary>
        public List<FahrzeugMessungProfil> Profile { get; set; } = new List<FahrzeugMessungProfil>();

        /// <summary>
        /// Gets or sets Schnitte.
        /// </summary>
        public List<FahrzeugMessungSchnitt> Schnitte { get; set; } = new List<FahrzeugMessungSchnitt>();
    }
}
