namespace Dralelin.Modules.MobileTerminal
{
    /// <summary>
    /// The file key consists of the file's name and its request.
    /// </summary>
    public sealed class MtFileKey
    {
        /// <summary>
        /// The request of the file. Requests are used by the MT (e.g. "Batt", "TarifEin", etc.).
        /// </summary>
        public string? Request { get; set; }

        /// <summary>
        /// The name of the file.
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// Copies the file key.
        /// </summary>
        /// <returns>The copied key.</returns>
        public MtFileKey DeepCopy()
        {
            // Both fields are strings, so copying the references gives a key that is independent
            // of the original.
            return new MtFileKey { Request = Request, FileName = FileName };
        }

        /// <summary>
        /// For example "Request: Batt - FileName: " followed by the file name.
        /// </summary>
        public override string ToString() => "Request: " + Request + " - FileName: " + FileName;
    }
}
