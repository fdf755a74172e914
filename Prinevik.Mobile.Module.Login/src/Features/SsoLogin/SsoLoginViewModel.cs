/*
 * Drives the SSO screen and keeps the stored Account in step with the identity provider. At app
 * start it keeps or refreshes the stored tokens and then subscribes to account-change messages; on
 * appearing it starts a login when no account is stored. Login builds an Account from the user's
 * claims, stores and broadcasts it, while a broadcast null account triggers the end-session
 * logout. MauiClient does the protocol work; this class handles navigation and error popups.
 */
using Dralelin.DataTransferObjects;
using Dralelin.Maas;
using CommunityToolkit.Mvvm.Messaging;
using Briraria.Diagnostics;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Login.Features.SingleSignOn;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services.Token;
using Prinevik.Mobile.Services;
using Prinevik.Services.Background;
using System.Security.Claims;


namespace Prinevik.Mobile.Module.Login.Features.SsoLogin;

public sealed class SsoLoginViewModel : ViewModelBase, IRecipient<CurrentAccountChangedMessage>, IBackgroundInitializable, ISSOTokenService
{

    private readonly MauiClient mauiClient;
    private readonly ITokenService tokenService;
    private readonly IDataProvider dataProvider;
    private readonly IAlertService alertService;


    private static readonly ILog Log = LogManager.GetLog(typeof(SsoLoginViewModel));

    public SsoLoginViewModel(MauiClient mauiClient, ITokenService tokenService, IDataProvider dataProvider, IAlertService alertService)
    {
        Assert.NotNull(mauiClient, nameof(mauiClient));
        Assert.NotNull(tokenService, nameof(tokenService));
        Assert.NotNull(dataProvider, nameof(dataProvider));
        Assert.NotNull(alertService, nameof(alertService));
        this.mauiClient = mauiClient;
        this.tokenService = tokenService;
        this.dataProvider = dataProvider;
        this.alertService = alertService;


    }

    /// <summary>
    /// A stored access token that has not yet expired is kept; otherwise a refresh token, if
    /// present, is used to renew and save the account; with neither, the stored account is left as
    /// it is.
    /// </summary>
    public async Task InitializeOnAppStartAsync()
    {
        try
        {
            Prinevik.Mobile.Models.Account? account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();
            if (!string.IsNullOrEmpty(account?.AccessToken) && DateTime.UtcNow < account.AccessTokenExpiration)
            {
                // Access-Token ist noch gültig.
            }
            else if (!string.IsNullOrEmpty(account?.RefreshToken))
            {
                account = await RefreshToken(account);
            }

            // Registration comes last, so if reading or refreshing throws, the view model never
            // receives account-change messages, including the null one that drives logout.
            WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);
        }

        catch (Exception e)
        {

            Log.Error("Fehler beim Initialisieren des SSO-Logins", e);
        }

    }

    public override async Task LoadOnAppearing()
    {
        // Prüfe, ob ein Login-Account vorhanden ist.
        Prinevik.Mobile.Models.Account? account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();
        // Only a missing account starts a login; a stored account, even with expired tokens, does
        // not.
        if (account is null)
        {
            await LoginAsync();
        }
    }

    /// <summary>
    /// Messages carrying a non-null account, such as the one LoginAsync sends, are ignored;
    /// exceptions inside Logout are caught there.
    /// </summary>
    public async void Receive(CurrentAccountChangedMessage message)
    {
        // Wenn der Account null ist, wurde der Logout ausgelöst.
        if (message.Value is null)
        {
            await Logout();
        }
    }

    private async Task Logout()
    {
        try
        {   
            BrowserResult result = await mauiClient?.LogoutAsync();

            // Prüfe das Ergebnis des Logouts
            if (result.ResultType == BrowserResultType.Success || result.ResultType == BrowserResultType.UserCancel)
            {
                // Success and UserCancel both remove the stored account, so closing the
                // end-session page still logs the user out locally.
                dataProvider.RemoveStoredData<Prinevik.Mobile.Models.Account>();
              
            }
            else if (result.IsError)
            {
                await alertService.DisplayPopup("Verbindung fehlgeschlagen",
                    "Prüfen Sie Ihre Internetverbindung und versuchen Sie es erneut.");
            }
            else
            {
                // Any other outcome navigates back and keeps the stored account.
                await Shell.Current.GoToAsync("..");
            }

        }

        catch (Exception ex)
        {
            Log.Error(ex.Message);
        }
    }

    private async Task LoginAsync()
    {
        // IsBusy prevents a second concurrent login, for example when the page appears again while
        // the browser is open; finally resets it on every path.
        if (IsBusy) return;
        IsBusy = true; // SSO wird ausgeführt
        try
        {
            // Starte die SSO-Anmeldung.
            LoginResult? loginResult = await mauiClient.LoginAsync();

            // Bei Fehler: Fehler anzeigen
            if (loginResult.IsError)
            {

                // A cancelled sign-in is recognised by the error text "UserCancel" and closes the
                // page without a popup.
                if (loginResult.Error != "UserCancel")
                {
                    await alertService.DisplayPopup("Verbindung fehlgeschlagen",
                        "Prüfen Sie Ihre Internetverbindung und versuchen Sie es erneut.");
                }

                await Shell.Current.GoToAsync("..");
            }


            // Anmeldung erfolgreich -> Benutzerinfos auslesen
            if (loginResult.User != null)
            {
                // If any of the four required claims is missing this gives null, and the message
                // below then carries a null account, which Receive handles as a logout.
                SSOUserInfo? userInfo = ReadUserInfoClaim(loginResult.User);
                Prinevik.Mobile.Models.Account? account = null;
                if (userInfo != null)
                {
                    // FullName joins the name parts with a space, e.g. "Anna" and "Berg" give
                    // "Anna Berg"; a non-numeric customer id gives an empty Kundennummer.
                    account = new Prinevik.Mobile.Models.Account
                    {
                        AccessToken = loginResult.AccessToken,
                        RefreshToken = loginResult.RefreshToken,
                        AccessTokenExpiration = loginResult.AccessTokenExpiration,
                        LoginName = userInfo.EmailAddress,
                        Vorname = userInfo.Person?.FirstName,
                        Nachname = userInfo.Person?.LastName,
                        FullName = $"{userInfo.Person?.FirstName} {userInfo.Person?.LastName}",
                        Kundennummer = userInfo.Person?.CustomerId.ToString()
                    };
                    await dataProvider.SetStoredData<Prinevik.Mobile.Models.Account>(account);

                }

                // MauiClient.LoginAsync resumes off the captured context, so navigation and the
                // message are marshalled to the main thread; GoToAsync is not awaited, so the
                // message is sent while navigation runs.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Shell.Current.GoToAsync("..");
                    WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(account));

                });
            }
        }
        catch (Exception e)
        {
            Log.Error($"LoginAsync Fehler: {e.Message}", e);
            await Shell.Current.GoToAsync("..");

            await alertService.DisplayPopup("Verbindung fehlgeschlagen",
                "Prüfen Sie Ihre Internetverbindung und versuchen Sie es erneut.");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Example: 3600 seconds gives one hour after the Unix epoch, returned in the device's local
    /// time zone.
    /// </summary>
    public static DateTime ConvertUtcSecondsToDateTime(long seconds)
    {
        // Erstelle die Referenzzeit: 1. Januar 1970, 00:00:00 UTC
        DateTime referenceTime = DateTime.UnixEpoch;

        // Addiere die übergebenen Sekunden zur Referenzzeit
        DateTime utcDateTime = referenceTime.AddSeconds(seconds);

        // Konvertiere die UTC-Zeit in die lokale Zeit
        return TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, TimeZoneInfo.Local);
    }

    /// <summary>
    /// Claims are found by exact type name; any missing one logs and returns null, while a
    /// non-numeric customer id still yields user info with CustomerId null.
    /// </summary>
    public static SSOUserInfo? ReadUserInfoClaim(ClaimsPrincipal user)
    {
        // Prüfe, ob User null ist
        if (user == null)
        {
            Console.WriteLine("User is null");

            return null;
        }

        // Versuche, die Claims aus dem User zu lesen.
        var usernameClaim = user.FindFirst("username");
        var firstNameClaim = user.FindFirst("FirstName");
        var lastNameClaim = user.FindFirst("LastName");
        var customerIdClaim = user.FindFirst("DralelinCustomerId");

         
        // Falls einforderlichen Claims nicht gefunden wurden, logge eine Fehlermeldung und gebe null zurück.
        if (usernameClaim == null || firstNameClaim == null || lastNameClaim == null || customerIdClaim == null)
        {
            Log.Error("One or more UserInfo claims not found");

            return null;
        }


        // Versuche, die Benutzerinformationen zu erstellen.
        try
        {
            // Erstelle ein neues SSOUserInfo-Objekt mit der E-Mail-Adresse des Benutzers.
            SSOUserInfo? userInfo = new SSOUserInfo
            {
                EmailAddress = usernameClaim.Value,

            };

            // Erstelle ein neues Person-Objekt mit dem Vornamen, Nachnamen und der Kundennummer des Benutzers.
            Person? person = new Person
            {
                FirstName = firstNameClaim.Value,
                LastName = lastNameClaim.Value,
                CustomerId = int.TryParse(customerIdClaim.Value, out var customerId) ? customerId : null
            };

            // Setze das Person-Objekt im SSOUserInfo-Objekt.
            userInfo.Person = person;

            // Gebe das SSOUserInfo-Objekt zurück.
            return userInfo;
        }
        catch (Exception e)
        {
            // Falls eine Ausnahme auftritt, logge eine Fehlermeldung und gebe null zurück.
            Log.Error("Error processing UserInfo claims: " + e.Message, e);

            return null;
        }
    }



    /// <summary>
    /// Each token is replaced only when the response carries a non-empty value, so a failed refresh
    /// keeps the old tokens; the account is saved and returned either way.
    /// </summary>
    public async Task<Prinevik.Mobile.Models.Account?> RefreshToken(Prinevik.Mobile.Models.Account account)
    {
        RefreshTokenResult response = await mauiClient.RefreshAccessToken(account.RefreshToken);
        if (!string.IsNullOrEmpty(response?.RefreshToken))
        {
            account.RefreshToken = response.RefreshToken;
        }

        // Expiration changes together with the access token so the validity check in
        // InitializeOnAppStartAsync stays consistent.
        if (!string.IsNullOrEmpty(response?.AccessToken))
        {
            account.AccessToken = response.AccessToken;
            account.AccessTokenExpiration = response.AccessTokenExpiration;
        }

        await dataProvider.SetStoredData(account);
        return account;

    }
}
