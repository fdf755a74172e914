namespace Dralelin.Authentication.Accounts
{
    public sealed class AccountsChangedMessage
    {
        /// <summary>
        /// null wenn alle Accounts neu geladen werden sollen
        /// </summary>
        public int? AccountId { get; set; }

        /// <summary>
        /// Called without an argument, it signals that all accounts must be reloaded.
        /// </summary>
        public AccountsChangedMessage(int? accountId = null)
        {
            this.AccountId = accountId;
        }
    }
}
