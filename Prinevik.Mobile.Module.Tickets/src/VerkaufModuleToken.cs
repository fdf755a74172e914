namespace Prinevik.Mobile.Module.Tickets;

public static class VerkaufModuleToken
{
    /// <summary>
    ///     represents Verkauf (mut ggf. untergeordnete Module)
    /// </summary>
    public static class Verkauf // NOSONAR
    {
        /// <summary>
        /// Compared with ModulConfig.ModulName in ConfigureVerkaufsModule; changing it disables the
        /// module's registrations.
        /// </summary>
        public const string Token = "Verkauf";

        public static class Features
        {
            /// <summary>
            /// Must appear in ModulConfig.FeatureTokens to register the ticket purchase screens.
            /// </summary>
            public const string Tarifverkauf = "Tarifverkauf";
        }
    }
}
