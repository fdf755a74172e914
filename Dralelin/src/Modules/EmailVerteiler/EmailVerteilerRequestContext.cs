namespace Dralelin.Modules.EmailVerteiler
{
    /// <summary>
    /// RequestContext um E-Mail Verteiler abzufragen
    /// </summary>
    public sealed class EmailVerteilerRequestContext
    {
        /// <summary>
        /// MandantId
        /// </summary>
        public int MandantId { get; set; }
    }
}
