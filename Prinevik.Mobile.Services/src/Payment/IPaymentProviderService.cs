/*
 * Payment provider contract for one account: add a payment from customer data, list the account's
 * payment methods, and delete one by its id, with success reported as a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Services.Payment;

public interface IPaymentProviderService 
{
	Task<AddPaymentResult> AddPayment(CustomerData customerData, Models.Account account);
	Task<List<Domain.Payment>> GetPaymentMethods(Models.Account account);
	Task<bool> DeletePaymentMethodAsync(Models.Account account, string paymentId);
}
