namespace Dralelin.DataTransferObjects.Modules.Benutzerverwaltung
{
    /// <summary>
    /// Carries the stored password material and the hasher type name for one account and mandant.
    /// </summary>
    public sealed class PasswordChangeContext
    {
        public string AccountName { get; set; } = default!;

        public string MandantId { get; set; } = default!;

        /// <summary>
        /// Das Passwort des Benutzers.
        /// </summary>
        public byte[] PasswordData { get; set; } = default!;

        /// <summary>
        /// Stored separately from PasswordData; nothing here relates the two arrays.
        /// </summary>
        public byte[] Password { get; set; } = default!;

        /// <summary>
        /// Der Salt für diesen Benutzer.
        /// </summary>
        public byte[] Salt { get; set; } = default!;

        /// <summary>
        /// Names the hasher used for PasswordData and Salt, as a string.
        /// </summary>
        public string PasswordHasherType { get; set; } = default!;
    }
}
