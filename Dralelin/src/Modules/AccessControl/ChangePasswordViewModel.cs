using System.Xml.Serialization;

namespace Dralelin.Modules.AccessControl
{
    /// <summary>
    /// XmlInclude makes XmlSerializer aware of the Account type inside this model.
    /// </summary>
    [XmlInclude(typeof(Account))]
    public sealed class ChangePasswordViewModel
    {
        /// <summary>
        /// Gets or sets the Account Object for which the Password has to be changed.
        /// </summary>
        /// <value>The Account.</value>
        public Account Account { get; set; }

        /// <summary>
        /// Expected to hold the current password, confirming the change.
        /// </summary>
        public string VerificationPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
