namespace Dralelin.Modules.MTStammdaten
{
    /// <summary>
    /// Repräsentiert die MT-Stammdaten einer Datenbank.
    /// </summary>
    public sealed class MTStammdatenData
    {
        /// <summary>
        /// Holt oder setzt die ID einer Datenbank.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Each flag turns on one tariff-specific option for the tenant in MandantId.
        /// </summary>
        public bool VgmVRl { get; set; }

        public bool VgnSondertickets { get; set; }

        public bool StaatstarifNL { get; set; }

        public bool VRS { get; set; }

        public bool AVV { get; set; }
    }
}
