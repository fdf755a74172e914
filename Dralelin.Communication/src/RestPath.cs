namespace Dralelin.Communication
{
    /// <summary>
    /// Pfad zum einem Rest-Service und einer bestimmten Collection
    /// </summary>
    public sealed class RestPath
    {
        /// <summary>
        /// Modulname
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// Name der Collection
        /// </summary>
        public string RequestPath { get; set; }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public RestPath(string module) : this(module, string.Empty) { }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        /// <param name="module">Modulname</param>
        /// <param name="collection">Collection</param>
        public RestPath(string module, string collection)
        {
            // Values are stored as given. Nothing is validated or trimmed.
            Module = module;
            RequestPath = collection;
        }
    }
}
