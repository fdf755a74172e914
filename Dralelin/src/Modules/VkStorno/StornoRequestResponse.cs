namespace Dralelin.Modules.VkStorno
{
    /// <summary>
    /// Antwort auf einen Storno-Request.
    /// </summary>
    public sealed class StornoRequestResponse
    {
        /// <summary>
        /// Gibt an, ob der Storno durchgeführt wurde.
        /// </summary>
        public bool Done { get; set; }
    }
}
