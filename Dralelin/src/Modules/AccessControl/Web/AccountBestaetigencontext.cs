/*
 * Pairs an email address with the token that confirms the account.
 */
namespace Dralelin.Modules.AccessControl.Web
{
    public sealed class AccountBestaetigencontext
    {
        public string Email { get; set; }
        
        public string ConfirmationToken { get; set; }
    }
}
