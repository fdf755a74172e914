namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Haltertbeschreibung.
    /// </summary>
    public sealed class Halter
    {
        /// <summary>
        /// Gets or sets die Firma.
        /// </summary>
        public string Firma { get; set; }

        /// <summary>
        /// Gets or sets die Adresse.
        /// </summary>
        public Adresse Adresse { get; set; }
    }
}
