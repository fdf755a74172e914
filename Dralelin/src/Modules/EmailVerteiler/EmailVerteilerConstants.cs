namespace Dralelin.Modules.EmailVerteiler
{
    /// <summary>
    /// Constants that name the e-mail distribution host and its template kind.
    /// </summary>
    public static class EmailVerteilerConstants
    {
        /// <remarks>
        ///     Aus Kompatibilitätsgründen wird weiterhin der alte Name verwendet.
        /// </remarks>
        public const string HostName = "EmailVerteilerMenuScreenViewModel";

        /// <summary>
        /// The template kind name that this module uses for e-mail templates.
        /// </summary>
        public const string EmailTemplateArt = "EmailVorlage";
    }
}
