namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Anhänger.
    /// </summary>
    public sealed class Anhänger
    {
        /// <summary>
        /// Gets or sets a value indicating whether ein Anhänger vorhanden ist.
        /// </summary>
        public bool Vorhanden { get; set; }

        /// <summary>
        /// Gets or sets das Kennzeichen.
        /// </summary>
        public string Kennzeichen { get; set; }
    }
}
