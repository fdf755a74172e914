using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Briraria.Diagnostics;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Payment;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Services
{
	/// <summary>
	/// Every payment flow goes through here: the account's payment methods at the payment service
	/// provider, and the provider's page opened in the browser. The provider sends the user back
	/// to the app with a link ending in /success, /error or /cancel, which arrives as an
	/// AppLinkReceivedMessage.
	/// </summary>
	public sealed class PaymentHandler : IRecipient<AppLinkReceivedMessage>
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(PaymentHandler));
		private readonly IPaymentProviderService paymentProviderService;
		private readonly ICustomerService customerService;
		private TaskCompletionSource<PaymentResult>? providerAnswer;

		public PaymentHandler(IPaymentProviderService paymentProviderService, ICustomerService customerService)
		{
			Assert.NotNull(paymentProviderService, nameof(paymentProviderService));
			Assert.NotNull(customerService, nameof(customerService));

			this.paymentProviderService = paymentProviderService;
			this.customerService = customerService;
			WeakReferenceMessenger.Default.Register(this);
		}

		/// <summary>
		/// Null when the payment methods could not be loaded.
		/// </summary>
		public async Task<List<Payment>?> LoadPayments(Account account)
		{
			try
			{
				return await paymentProviderService.GetPaymentMethods(account);
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Laden der Zahlungsmethoden", ex);
				return null;
			}
		}

		/// <summary>
		/// Registers a new payment method on the provider's page and returns the account's
		/// payment methods afterwards; null when that failed.
		/// </summary>
		public async Task<List<Payment>?> AddPayment(Account account)
		{
			try
			{
				var customerData = await customerService.GetCustomerData(account);
				var addPaymentResult = await paymentProviderService.AddPayment(customerData, account);
				await ValidatePaymentMethod(addPaymentResult.RedirectUrl);
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Hinzufügen der Zahlungsmethode", ex);
				return null;
			}

			return await LoadPayments(account);
		}

		public Task<bool> DeletePaymentAsync(Account account, string paymentId)
		{
			return paymentProviderService.DeletePaymentMethodAsync(account, paymentId);
		}

		/// <summary>
		/// Opens the provider's page and waits until the provider sends the user back; true only
		/// when the provider answered success.
		/// </summary>
		public async Task<bool> ValidatePaymentMethod(string redirectUrl)
		{
			providerAnswer = new TaskCompletionSource<PaymentResult>(TaskCreationOptions.RunContinuationsAsynchronously);
			await Browser.Default.OpenAsync(redirectUrl);
			return await providerAnswer.Task == PaymentResult.Success;
		}

		/// <summary>
		/// The link's last path segment names the result (myapp://page/success); any other link
		/// counts as an error.
		/// </summary>
		public void Receive(AppLinkReceivedMessage message)
		{
			var result = Uri.TryCreate(message.Value, UriKind.Absolute, out var uri)
				&& Enum.TryParse<PaymentResult>(uri.AbsolutePath.Trim('/'), true, out var answer)
					? answer
					: PaymentResult.Error;
			providerAnswer?.TrySetResult(result);
		}
	}
}
