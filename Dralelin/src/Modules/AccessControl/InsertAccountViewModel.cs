using System.Xml.Serialization;

namespace Dralelin.Modules.AccessControl {
    /// <summary>
    /// Registers Account for XmlSerializer; TAccount can still be any reference type.
    /// </summary>
    [XmlInclude(typeof(Account))]
    public sealed class InsertAccountViewModel<TAccount> where TAccount : class {
        /// <summary>
        /// Gets or sets the Account Object to be inserted.
        /// </summary>
        /// <value>The Account.</value>
        public TAccount Account { get; set; }

        /// <summary>
        /// Holds the password in plain text until the account is created.
        /// </summary>
        public string Password { get; set; }
    }
}
