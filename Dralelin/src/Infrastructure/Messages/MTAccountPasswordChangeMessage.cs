/*
 * Names an account by AccountName and MandantId for a password change message.
 */
namespace Dralelin.Infrastructure.Messages
{
    public sealed class MTAccountPasswordChangeMessage
    {
        public string AccountName { get; set; }
        public int MandantId { get; set; }
    } // MTAccountPasswordChangeMessage
}
