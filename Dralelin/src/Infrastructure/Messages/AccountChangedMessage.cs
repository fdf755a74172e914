
/*
 * Carries a posted account of any type together with the change action for it.
 */
namespace Dralelin.Infrastructure.Messages
{
    public sealed class AccountChangedMessage<TAccount>
    {
        public TAccount PostedAccount { get; set; }
        public AccountChangedAction Action { get; set; }
    } // AccountChangedMessage
}
