/*
 * Wraps the chosen payment method in a messenger message, so receivers read it as the message
 * value.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout.Messages
{
    public sealed class PaymentSelectedMessage(Payment value) : ValueChangedMessage<Payment>(value)
    {
    }
}
