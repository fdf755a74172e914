namespace Dralelin.Modules.Vkp
{
    /// <summary>
    /// Fahrtdaten.
    /// </summary>
    public sealed class Fahrt
    {
        /// <summary>
        /// Gets or sets den Abgangsort.
        /// </summary>
        public string Abgangsort { get; set; }

        /// <summary>
        /// Gets or sets den Bestimmungsort.
        /// </summary>
        public string Bestimmungsort { get; set; }

        /// <summary>
        /// Gets or sets das Ladegut.
        /// </summary>
        public string Ladegut { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Fahrt zur halben Gebühr durchfuhren wurde.
        /// </summary>
        public bool Reduziert { get; set; }
    }
}
