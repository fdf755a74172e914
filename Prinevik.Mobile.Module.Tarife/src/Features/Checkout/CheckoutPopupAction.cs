/*
 * Lists the checkout popup actions: none, or purchasing a ticket.
 */
namespace Prinevik.Mobile.Module.Tarife.Features.Checkout
{
    public enum CheckoutPopupAction
    {
        None,
        PurchaseTicket
    }
}
