/*
 * Contract for saving and fetching a customer's data, with both calls scoped to the given account.
 */
using System.Threading.Tasks;

using Prinevik.Mobile.Services.Customer.Domain;

namespace Prinevik.Mobile.Services.Customer;

public interface ICustomerService
{
	public Task SaveCustomerDataAsync(CustomerData customerData, Models.Account account);

	public Task<CustomerData> GetCustomerData(Models.Account account);
}
