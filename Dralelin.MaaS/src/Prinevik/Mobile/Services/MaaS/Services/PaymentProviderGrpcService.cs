/*
 * Connects the app's account and customer data to a remote gRPC payment-provider service. Each
 * operation builds a protobuf request, gets per-account authorization headers from
 * CreateHeaderAsync, awaits the client call, and then checks or maps the reply. Adding a payment
 * method yields a redirect URL. Listing keeps only active methods as domain Payment objects.
 * Deleting throws on failure. All three requests use the same provider type, and the only shared
 * state is the injected client, config and authorization, so the calls need no set order.
 */
using Dralelin.MaaS.Service.PaymentProvider;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.Payment;
using Prinevik.Mobile.Services.Payment.Domain;
using PaymentMethod = Dralelin.MaaS.Service.PaymentProvider.PaymentMethod;
using Gender = Dralelin.MaaS.Service.PaymentProvider.Gender;
using Address=Dralelin.MaaS.Service.PaymentProvider.Address;
using Contact = Dralelin.MaaS.Service.PaymentProvider.Contact;
using StringValue = Dralelin.MaaS.Service.PaymentProvider.StringValue;

namespace Prinevik.Mobile.Services.MaaS.Services
{
    public sealed class PaymentProviderGrpcService(PaymentProvider.PaymentProviderClient client, IAppConfig appConfig, IAuthorization authorization)
        : IPaymentProviderService
    {
        private readonly PaymentProvider.PaymentProviderClient client = client;
        private readonly IAppConfig appConfig = appConfig;
        private readonly IAuthorization authorization = authorization;

        /// <summary>
        /// Collects customer, contact and person data into one add request and returns the
        /// provider's redirect URL.
        /// </summary>
        public async Task<AddPaymentResult> AddPayment(CustomerData customerData, Account account)
        {
            // The customer is identified by customer number, with IsAccountId false, and the login
            // name is sent as the contact email. The birth date is converted to UTC first because
            // Timestamp.FromDateTime rejects DateTime values whose Kind is not Utc. The three
            // callback URLs come from config, with string.Empty passed as the fallback.
            var request = new PaymentMethodeAddRequest
            {
                Customer = new Dralelin.MaaS.Service.PaymentProvider.Customer
                {
                    Address = new Address()
                    {
                        City = customerData.City?.Trim(),
                        Country = customerData.Country,
                        HouseNumber = customerData.HouseNumber,
                        Street = customerData.Street,
                        ZipCode = customerData.ZipCode
                    },
                    IsAccountId = false,
                    Id = customerData.Kundennummer.ToString(),
                    Contact = new Contact
                    {
                        Email = account.LoginName
                    },
                    Person = new Person
                    {
                        Forename = customerData.FirstName,
                        Gender = Gender.Male,
                        Surname = customerData.LastName,
                        Birthday = Timestamp.FromDateTime(customerData.BirthDate.ToUniversalTime())
                    }
                },
                ProviderType = PaymentProviderType.LogPay,
                UrlSuccess = appConfig.Get("PaymentSuccess", string.Empty),
                UrlError = appConfig.Get("PaymentError", string.Empty),
                UrlCancel = appConfig.Get("PaymentCancel", string.Empty)
            };
            // Headers are built again on every call for the given account, so no authorization
            // state is cached in this class.
            var headers = await authorization.CreateHeaderAsync(account);
            var result = await client.AddPaymentMethodAsync(request, headers);
            // A reply without a redirect URL is an error here, so a returned AddPaymentResult
            // always has RedirectUrl set.
            if (result.RedirectUrl == null)
                throw new Exception("No redirect URL returned");

            return new AddPaymentResult() { RedirectUrl = result.RedirectUrl };
        }

        /// <summary>
        /// Returns the customer's active payment methods. The list is empty when the call succeeds
        /// but reports no active methods.
        /// </summary>
        public async Task<List<Payment.Domain.Payment>> GetPaymentMethods(Account account)
        {
            // Guards the customer number before it is turned into strings for the request.
            Assert.NotNullOrEmpty(account.Kundennummer, nameof(account.Kundennummer));

            var request = new CustomerProviderRequest()
            {
                CustomerId = account.Kundennummer.ToString(),
                ProviderType = PaymentProviderType.LogPay
            };

            var headers = await authorization.CreateHeaderAsync(account);

            // The customer number goes to the server wrapped in the StringValue message the client
            // call takes.
            var customer = new StringValue { Value = account.Kundennummer.ToString() };
            var response = await client.GetPaymentMethodsAllAsync(customer, headers);

            List<Payment.Domain.Payment> paymentMethods = [];

            // A false result in the nested status throws, putting the server's code and reason
            // into the message, before any method is read.
            if (response.Response.Result == false)
                throw new Exception($"Error while getting payment methods. Code: {response.Response.Code} Message: {response.Response.Reason}");

            if (response?.Methods != null)
            {
                foreach(PaymentMethod method in response.Methods)
                {
                    // The match is ordinal and case-sensitive, so any state other than exactly
                    // "ACTIVE" is dropped.
                    if (method.StateType == "ACTIVE")
                    {
                        // The type is cast by numeric value, so the wire enum and the domain
                        // PaymentMethodType must keep matching numbers. IsIdentificationSet is
                        // true whenever Identification is non-empty.
                        paymentMethods.Add(new Payment.Domain.Payment
                        {
                            Id = method.Id,
                            PaymentMethodTyp = (Payment.Domain.PaymentMethodType)method.Type,
                            Identification = method.Identification,
                            IsIdentificationSet = !Briraria.StringExtensions.IsNullOrEmpty(method.Identification)
                        });
                    }
                }
            }

            return paymentMethods;
        }

        /// <summary>
        /// Deletes one payment method of the customer by its id.
        /// </summary>
        public async Task<bool> DeletePaymentMethodAsync(Account account, string paymentId)
        {
            Assert.NotNullOrEmpty(account.Kundennummer, nameof(account.Kundennummer));

            var request = new PaymentMethodDeleteRequest
            {
                CustomerId = account.Kundennummer.ToString(),
                PaymentMethodId = paymentId,
                ProviderType = PaymentProviderType.LogPay
            };
            var headers = await authorization.CreateHeaderAsync(account);
            var response = await client.DeletePaymentMethodAsync(request, headers);

            // A false result throws, so whenever the method returns normally it returns true.
            if (!response.Result)
                throw new Exception($"Error while getting payment methods. Code: {response.Code} Message: {response.Reason}");

            return response.Result;
        }
    }
}
