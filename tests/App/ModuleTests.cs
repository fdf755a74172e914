/*
 * Unit tests of app-module pieces that need no running app: the options registry, the payment
 * handler's round trip through the provider's browser page, and the required-field check of two
 * address steps. Platform APIs are replaced through SetSeam from TestSeams before the code under
 * test runs. The payment test links its parts through WeakReferenceMessenger: FakeProvider, opened
 * as the browser, answers at once by sending the app-link message the handler waits for.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Prinevik;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboAnschrift;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzerAnschrift;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Features.Favoriten;
using Prinevik.Mobile.Module.Features.Zahlungsmethode;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Mobile.Services.Payment;
using Prinevik.Mobile.Services.Payment.Domain;
using Xunit;
using static Tests.App.TestSeams;

namespace Tests.App;

public class ModuleTests
{
    [Fact]
    public void OptionRegistryListsEachOptionOnceInRegistrationOrderPerCategory()
    {
        // ZahlungsmethodeProfilOption is registered twice; the expected list holds it once, in the
        // place of its first registration.
        SettingsOptionRegistry.RegisterOption<ZahlungsmethodeProfilOption>(OptionCategory.Checkout);
        SettingsOptionRegistry.RegisterOption<FavoritenProfilOption>(OptionCategory.Checkout);
        SettingsOptionRegistry.RegisterOption<ZahlungsmethodeProfilOption>(OptionCategory.Checkout);

        Assert.Equal([typeof(ZahlungsmethodeProfilOption), typeof(FavoritenProfilOption)], SettingsOptionRegistry.GetOptionsFor(OptionCategory.Checkout));
        // A category nothing was registered for yields an empty list.
        Assert.Empty(SettingsOptionRegistry.GetOptionsFor(OptionCategory.More));
    }

    [Theory]
    [InlineData("myapp://page/success", true)]
    [InlineData("myapp://page/cancel", false)]
    [InlineData("myapp://page/error", false)]
    public async Task PaymentHandlerAddsAPaymentMethodOnTheProvidersPageAndWaitsForItsAnswer(string answer, bool paid)
    {
        // The browser seam answers every opened page with this test case's return link.
        var browser = new FakeProvider(answer);
        SetSeam(typeof(Browser), browser);
        var service = new FakePaymentService();
        var handler = new PaymentHandler(service, new FakeCustomerService());

        // Only the success link counts as a validated payment method; the cancel and error links
        // give false.
        Assert.Equal(paid, await handler.ValidatePaymentMethod("https://psp.example/pay/1"));
        // AddPayment opens the redirect URL from the payment service and then returns the
        // service's methods; for every answer, cancel and error included, that list holds m1.
        var payments = await handler.AddPayment(new Account { Kundennummer = "4711" });

        // Both pages were opened, the validation page first.
        Assert.Equal(["https://psp.example/pay/1", "https://psp.example/method/1"], browser.Opened);
        Assert.Equal("m1", Assert.Single(payments!).Id);
    }

    [Theory]
    [InlineData(typeof(AboAnschriftViewModel))]
    [InlineData(typeof(AboTicketnutzerAnschriftViewModel))]
    public void AnAddressStepWhoseHouseNumberIsLeftEmptyFailsItsRequiredCheck(Type step)
    {
        // Any DeviceDisplay read during construction gets a portrait display of 1080 by 2400 at
        // density 2.75.
        SetSeam(typeof(DeviceDisplay), Seam<IDeviceDisplay>(("get_MainDisplayInfo", new DisplayInfo(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0))));
        // Each step is created through its parameterless constructor, so its house number starts
        // unset.
        var viewModel = Activator.CreateInstance(step)!;
        var errors = new List<ValidationResult>();

        // With validateAllProperties set, every validation attribute is checked, not only
        // Required.
        Validator.TryValidateObject(viewModel, new ValidationContext(viewModel), errors, validateAllProperties: true);

        Assert.Contains(errors, e => e.MemberNames.Contains("Hausnummer"));
    }

    /// <summary>The provider's page: sends the user back to the app at once with the given answer.</summary>
    private sealed class FakeProvider(string answer) : IBrowser
    {
        /// <summary>
        /// The URLs in the order the handler opened them.
        /// </summary>
        public List<string> Opened { get; } = [];

        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            Opened.Add(uri.OriginalString);
            // The message is sent before OpenAsync returns, so the handler must already be
            // listening when it opens the page.
            WeakReferenceMessenger.Default.Send(new AppLinkReceivedMessage(answer));
            return Task.FromResult(true);
        }
    }

    private sealed class FakePaymentService : IPaymentProviderService
    {
        /// <summary>
        /// This redirect URL is the second page the handler is expected to open.
        /// </summary>
        public Task<AddPaymentResult> AddPayment(CustomerData customerData, Account account) =>
            Task.FromResult(new AddPaymentResult { RedirectUrl = "https://psp.example/method/1" });

        public Task<List<Payment>> GetPaymentMethods(Account account) =>
            Task.FromResult(new List<Payment> { new() { Id = "m1", PaymentMethodTyp = PaymentMethodType.CreditCard } });

        public Task<bool> DeletePaymentMethodAsync(Account account, string paymentId) => Task.FromResult(true);
    }

    private sealed class FakeCustomerService : ICustomerService
    {
        public Task SaveCustomerDataAsync(CustomerData customerData, Account account) => Task.CompletedTask;

        /// <summary>
        /// An empty customer record is enough for AddPayment here.
        /// </summary>
        public Task<CustomerData> GetCustomerData(Account account) => Task.FromResult(new CustomerData());
    }
}
