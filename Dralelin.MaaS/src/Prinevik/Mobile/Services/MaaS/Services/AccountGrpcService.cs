/*
 * Maps between the app's customer record and the account gRPC service's user profile messages.
 * Each call first asks the authorization component for headers for the given account, then passes
 * them with the gRPC call. Saving copies name, salutation, title and address fields into a profile
 * request and sends the birth date in UTC. Reading does the reverse and returns local time, but it
 * yields null when the profile has no customer id or when any step throws.
 */
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Dralelin.Maas.Service.Accounts;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Prinevik.Mobile.Models;
using Timestamp = Google.Protobuf.WellKnownTypes.Timestamp;

namespace Prinevik.Mobile.Services.MaaS.Services
{
    public sealed class AccountGrpcService : ICustomerService
    {
        /// <summary>
        /// Shared by all instances; used only to record failures caught in GetCustomerData.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLog(typeof(AccountGrpcService));
        private readonly ProtoAccount.ProtoAccountClient accountGrpcClient;
        private readonly IAuthorization authorization;

        public AccountGrpcService(ProtoAccount.ProtoAccountClient accountGrpcClient, IAuthorization authorization)
        {
            // Only the client is checked; a null authorization is stored as is and fails only when
            // a method first builds headers.
            Assert.NotNull(accountGrpcClient, nameof(accountGrpcClient));
            this.accountGrpcClient = accountGrpcClient;
            this.authorization = authorization;
        }

        public async Task SaveCustomerDataAsync(CustomerData customerData, Account account)
        {
            // No catch here, so failures from header creation or the gRPC call reach the caller,
            // unlike GetCustomerData.
            var headers = await authorization.CreateHeaderAsync(account);
            // ToUniversalTime is needed because Timestamp.FromDateTime rejects values whose Kind
            // is not Utc; a value of Unspecified kind is treated as local time.
            var request = new InsertOrUpdateUserProfileRequest
            {
                Person = new Dralelin.Maas.Person()
                {
                    SalutationCode = customerData.Salutation,
                    TitleCode = customerData.Title,
                    FirstName = customerData.FirstName,
                    LastName = customerData.LastName,
                    BirthDay = Timestamp.FromDateTime(customerData.BirthDate.ToUniversalTime()),
                    Address = new Dralelin.Maas.Address()
                    {
                        Street = customerData.Street,
                        HouseNumber = customerData.HouseNumber,
                        HouseNumberExt = customerData.HouseNumberAddition,
                        ZipCode = customerData.ZipCode,
                        Town = customerData.City,
                        CountryCode = customerData.Country,
                    }
                }
            };

            // The response is not read; success means only that no exception was thrown.
            await accountGrpcClient.InsertOrUpdateUserProfileAsync(request, headers);
        }

        public async Task<CustomerData?> GetCustomerData(Account account)
        {
            // Every exception, including header creation and RpcException failures, is logged and
            // turned into null, so callers cannot tell a failure from a missing profile.
            try
            {
                var headers = await authorization.CreateHeaderAsync(account);
                GetUserProfileResponse getUserProfileResponse =
                    await accountGrpcClient.GetUserProfileAsync(new Empty(), headers);
                // The null-conditional chain also covers a null response or Person. Gender is cast
                // by numeric value, a missing BirthDay becomes default(DateTime), and a missing
                // Address leaves all address fields null.
                if (getUserProfileResponse?.Person?.CustomerId != null)
                {
                    // Gender is read but never sent.
                    CustomerData customerData = new CustomerData
                    {
                        Kundennummer = getUserProfileResponse.Person.CustomerId.Value,
                        Gender = (CustomerGender)getUserProfileResponse.Person.Gender,
                        FirstName = getUserProfileResponse.Person.FirstName,
                        LastName = getUserProfileResponse.Person.LastName,
                        BirthDate = getUserProfileResponse.Person.BirthDay?.ToDateTime().ToLocalTime() ?? default,
                        Country = getUserProfileResponse.Person.Address?.CountryCode,
                        City = getUserProfileResponse.Person.Address?.Town,
                        Street = getUserProfileResponse.Person.Address?.Street,
                        HouseNumber = getUserProfileResponse.Person.Address?.HouseNumber,
                        HouseNumberAddition = getUserProfileResponse.Person.Address?.HouseNumberExt,
                        ZipCode = getUserProfileResponse.Person.Address?.ZipCode,
                        Salutation = getUserProfileResponse.Person.SalutationCode,
                        Title = getUserProfileResponse.Person.TitleCode,
                    };

                    return customerData;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, e.Message);
                return null;
            }

            // Reached when the profile arrives without a customer id.
            return null;
        }
    }
}
