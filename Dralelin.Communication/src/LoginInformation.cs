/*
 * Holds a user's name, password and logged-in flag, with the name also kept in HTML-encoded form.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Web;
using Briraria.Diagnostics;

namespace Dralelin.Communication
{
    public sealed class LoginInformation
    {
        private readonly bool loggedIn;

        public LoginInformation(string userName, SecureString securePassword, bool loggedIn)
        {
            // Only a logged-in instance must carry a password; logged-out ones, such as those made
            // by CreateLoggedOut, may hold null.
            if (loggedIn)
            {
                Assert.NotNull(securePassword, nameof(securePassword));
            }
            UserName = userName;
            SecurePassword = securePassword;
            this.loggedIn = loggedIn;
            // A null or empty name gives an empty encoded name while UserName keeps the original;
            // a name such as a<b is stored encoded as a&lt;b.
            EncodedUserName = string.IsNullOrEmpty(userName) ? string.Empty : HttpUtility.HtmlEncode(userName);
        }

        public static LoginInformation CreateLoggedOut() => new LoginInformation(string.Empty, null, false);

        /// <summary>
        /// Hält den Nutzernamen im Klartext.
        /// </summary>
        public string UserName { get; }
        /// <summary>
        /// Der HTML-encodierte Nutzername.
        /// </summary>
        public string EncodedUserName { get; }
        public SecureString SecurePassword { get; }

        /// <summary>
        /// Besitzt der Benutzer eine gültige Authentifizierung?
        /// </summary>
        [MemberNotNullWhen(true, nameof(SecurePassword))]
        public bool LoggedIn => loggedIn;
    }
}
