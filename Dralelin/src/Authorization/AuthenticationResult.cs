/*
 * Carries the outcome of a sign-in: the permissions record, the account, the user name, a success
 * flag and an optional message. Callers build it with one of three constructors or with Invalid,
 * then ask HasAdminPermissions, HatBerechtigung or HatBerechtigungOhneAdmin. All three checks scan
 * Permissions.Privileges and compare each Token ordinally, so case matters. They return false
 * instead of throwing when Permissions or Privileges is null.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.AccessControl;
using Briraria.Diagnostics;
using Dralelin.AccessControl;

namespace Dralelin.Authorization
{
    public sealed class AuthenticationResult
    {
        /// <summary>
        /// True only if some privilege token is exactly "ADMIN"; a token of "admin" does not count.
        /// </summary>
        public bool HasAdminPermissions
        {
            get
            {
                if (Permissions == null)
                {
                    return false;
                }
                if (Permissions.Privileges == null)
                {
                    return false;
                }
                return Permissions.Privileges.Any(p => string.Equals(p.Token, "ADMIN", StringComparison.Ordinal));
            }
        }

        public PermissionsRecord Permissions { get; set; }

        public string UserName { get; set; }

        public Modules.AccessControl.Account Account { get; set; }

        public bool AuthenticationSuccessful { get; set; }

        public string Message { get; set; }

        public string ServerVersion { get; set; }

        #region Constructors

        /// <summary>
        /// Leaves every property null and AuthenticationSuccessful false, so each permission check
        /// returns false until Permissions is set.
        /// </summary>
        public AuthenticationResult()
        {
        }

        /// <summary>
        /// A null record is replaced by an empty one, and UserName falls back to an empty string.
        /// AuthenticationSuccessful stays false with this constructor.
        /// </summary>
        public AuthenticationResult(PermissionsRecord permissions)
        {
            Permissions = permissions ?? new PermissionsRecord();
            UserName = Permissions.User ?? string.Empty;
            Account = new Account();
        }

        /// <summary>
        /// The assertions require both arguments to be non-null and permissions.User to equal
        /// account.AccountName; success defaults to true.
        /// </summary>
        public AuthenticationResult(PermissionsRecord permissions, Account account, bool success = true)
        {
            Assert.NotNull(permissions, nameof(permissions));
            Assert.NotNull(account, nameof(account));
            Assert.Equal(permissions.User, account.AccountName, $"{nameof(account)}.{nameof(account.AccountName)}");

            this.Permissions = permissions;
            this.Account = account;
            this.UserName = permissions.User;
            this.AuthenticationSuccessful = success;
        }

        /// <summary>
        /// Fills Permissions and Account with empty objects, so callers can read them without a
        /// null check.
        /// </summary>
        public static AuthenticationResult Invalid(string message = null)
        {
            return new AuthenticationResult
            {
                Permissions = new PermissionsRecord(),
                Account = new Account(),
                UserName = string.Empty,
                AuthenticationSuccessful = false,
                Message = message
            };
        }
        #endregion

        /// <summary>
        /// Permissions and Account must be non-null here, because each is copied through its own
        /// Copy method. Message and ServerVersion are left null in the result.
        /// </summary>
        public AuthenticationResult Copy()
        {
            return new AuthenticationResult
            {
                Permissions = Permissions.Copy(),
                Account = Account.Copy(),
                UserName = UserName,
                AuthenticationSuccessful = AuthenticationSuccessful,
            };
        }

        /// <summary>
        /// A privilege of "ADMIN" satisfies any token. For example, privileges {"ADMIN"} give true
        /// for "X", and {"Y"} give false for "X".
        /// </summary>
        public bool HatBerechtigung(string token)
        {
            if (Permissions == null)
            {
                return false;
            }
            if (Permissions.Privileges == null)
            {
                return false;
            }
            return Permissions.Privileges.Any(p => string.Equals(p.Token, token, StringComparison.Ordinal) || string.Equals(p.Token, "ADMIN", StringComparison.Ordinal));
        }

        /// <summary>
        /// Only an exact ordinal match counts, so privileges {"ADMIN"} asked for "X" give false.
        /// </summary>
        public bool HatBerechtigungOhneAdmin(string token)
        {
            if (Permissions == null)
            {
                return false;
            }
            if (Permissions.Privileges == null)
            {
                return false;
            }
            return Permissions.Privileges.Any(p => string.Equals(p.Token, token, StringComparison.Ordinal));
        }
    }
}
