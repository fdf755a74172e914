namespace Dralelin.Modules.Elvinex
{
    /// <summary>
    /// Statische Berechtigung.
    /// </summary>
    public sealed class StatischeBerechtigung
	{
        /// <summary>
        /// Gets or sets StatischeBerechtigungSigniert.
        /// </summary>
        public string StatischeBerechtigungSigniert { get; set; }

        /// <summary>
        /// Gets or sets StatischeBerechtigungEntschluesselt.
        /// </summary>
        public string StatischeBerechtigungEntschluesselt { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Null parts show up as empty text. This includes the decrypted content in plain form
            // in any log that calls ToString.
            return "StatischeBerechtigung:" + StatischeBerechtigungSigniert + "," + StatischeBerechtigungEntschluesselt;
        }
	}
}
