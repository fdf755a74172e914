namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung
{
    /// <summary>
    /// Stellt die Daten des abweichenden Anmeldeorts bereit
    /// </summary>
    public sealed class AbweichendeAnmeldeStandorteContext
    {
        /// <summary>
        /// AccountId
        /// </summary>
        public required int AccountId { get; set; }

        /// <summary>
        /// Die Liste der erlaubten Standorte
        /// </summary>
        public WLErlaubterStandort[] ErlaubteStandorte { get; set; }
    }
}
