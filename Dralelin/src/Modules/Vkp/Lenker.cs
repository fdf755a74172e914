namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Lenker.
    /// </summary>
    public sealed class Lenker
    {
        /// <summary>
        /// Gets or sets den Namen.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets den Vornamen.
        /// </summary>
        public string Vorname { get; set; }

        /// <summary>
        /// Gets or sets die Adresse.
        /// </summary>
        public Adresse Adresse { get; set; }
    }
}
