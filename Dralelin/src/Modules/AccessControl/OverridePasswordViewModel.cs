using System.Xml.Serialization;

namespace Dralelin.Modules.AccessControl
{
    [XmlInclude(typeof(Account))]
    public sealed class OverridePasswordViewModel
    {
        /// <summary>
        /// Gets or sets the Account Object for which the Password has to be changed.
        /// </summary>
        /// <value>The Account.</value>
        public Account Account { get; set; }

        /// <summary>
        /// Sets a new password without asking for the old one, unlike ChangePasswordViewModel.
        /// </summary>
        public string NewPassword { get; set; }
    }
}
