using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Briraria;
using Briraria.Diagnostics;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Customer.Domain;
using Prinevik.Services.Background;

namespace Prinevik.Mobile.Services.Customer;

/// <summary>
/// Fills in a missing customer number on the stored account, both at start-up and when the account
/// changes.
/// </summary>
public sealed class BackgroundAccountVerfication : IBackgroundInitializable, IRecipient<CurrentAccountChangedMessage>
{
    /// <summary>
    /// Last account that went through verification; null after a logout.
    /// </summary>
    private Account? verifiedAccount;
    private readonly ICustomerService customerService;
    private readonly IDataProvider dataProvider;
    /// <summary>
    /// Used for errors, since verification must not break app start or the message handler.
    /// </summary>
    private static readonly Diagnostics.ILog Log = Diagnostics.LogManager.GetLog(typeof(BackgroundAccountVerfication));

    public BackgroundAccountVerfication(ICustomerService customerService, IDataProvider dataProvider)
    {
        this.customerService = customerService;
        this.dataProvider = dataProvider;

        // Message registrieren
        WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);
    }

    /// <summary>
    /// Szenario: Wenn ein bestehender Account ohne Kundennummer geladen wird, muss diese nachistalliert werde.
    /// Bevor das nicht passiert ist, finden keine Ticket-Käufe statt.
    /// Wird beim 2. Start der App durch <see cref="App.StartCoreServices"/> aufgereufen.
    /// </summary>
    public async Task InitializeOnAppStartAsync()
    {
        // Wird benötigt - falls die Kundennummer nicht im Account hinterlegt ist
        Account? account = await dataProvider.GetStoredData<Account>();

        // Passes a null account on, which is skipped without effect.
        await VerifiyAccount(account);
    }

    /// <summary>
    /// Works only on accounts without a customer number; all errors are logged and swallowed.
    /// </summary>
    private async Task VerifiyAccount(Account? account)
    {
        try
        {
            // Accounts that already have a customer number are not queried again.
            if (account != null && account.Kundennummer.IsNullOrEmpty())
            {
                // Asks the server for the customer data of the logged-in account.
                CustomerData? customerData = await customerService.GetCustomerData(account);
                // If no customer is found the account is stored unchanged but still marked as
                // verified.
                if (customerData != null)
                {
                    // Account mit Werten ergänzen.
                    account.Kundennummer = customerData.Kundennummer.ToString();
                    // Birth date is taken over together with the customer number.
                    account.Geburtsdatum = customerData.BirthDate;
                }

                // Stores the account so that the next start does not query again.
                await dataProvider.SetStoredData(account);
                // Set here after saving; if the lookup throws, it keeps its previous value.
                verifiedAccount = account;
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Verifizieren des Accounts", ex);
        }
    }

    /// <summary>
    /// Registration - Message bei neuem Account anfordern
    /// </summary>
    /// <param name="message"></param>
    public async void Receive(CurrentAccountChangedMessage message)
    {
        // A null value means no current account, so the verified state is reset and no message is
        // sent.
        if(message.Value == null)
        {
            verifiedAccount = null;
            // Returns early so that no verification message is sent for a missing account.
            return;
        }
        
        // Awaited before sending, so listeners get the result of this check.
        verifiedAccount = message.Value;
        await VerifiyAccount(message.Value);

        // Message an alle senden
        WeakReferenceMessenger.Default.Send(new AccountVerifiedMessage(verifiedAccount!));
    }
}
