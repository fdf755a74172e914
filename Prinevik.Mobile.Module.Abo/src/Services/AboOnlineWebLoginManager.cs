namespace Prinevik.Mobile.Module.Abo.Services;

using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;

// Class, that manages a Login and Logout by a fixed url
public sealed class AboOnlineWebLoginManager : IRecipient<CurrentAccountChangedMessage>
{
    /// <summary>
    /// Registers with the weak messenger, so this instance only gets account changes while
    /// something else holds a reference to it.
    /// </summary>
    public AboOnlineWebLoginManager()
    {
        WeakReferenceMessenger.Default.Register<CurrentAccountChangedMessage>(this);
        Setup();
    }

    public string Url { get; set; }

    private CookieContainer cookieContainer { get; set; }

    private IDataProvider dataProvider;
    public WebLoginStatus Status = WebLoginStatus.Initial;
    bool initialized = false;

    private HttpClient httpClient;

    /// <summary>
    /// Uses one cookie container for the whole lifetime, so the session cookie from Login stays
    /// available to GetCookie.
    /// </summary>
    private void Setup()
    {
        cookieContainer = new CookieContainer();
        var handler = new HttpClientHandler()
        {
            CookieContainer = cookieContainer,
        };
        httpClient = new HttpClient(handler);
        httpClient.Timeout = TimeSpan.FromSeconds(10);

        // Android-only call; the WebView cookie store is emptied at start so no old portal session
        // is reused.
#if ANDROID
        var cookieManager = Android.Webkit.CookieManager.Instance;
        cookieManager.SetAcceptCookie(true);
        cookieManager.RemoveAllCookies(null);
#endif
    }

    /// <summary>
    /// Returns false when no account is stored, when the request fails or throws, or on a
    /// non-success status.
    /// </summary>
    private async Task<bool> Login()
    {
        if (dataProvider == null)
        {
            return false;
        }

        var account = await dataProvider.GetStoredData<Account>();

        if (account != null)
        {
            // Values are JSON-escaped before being placed in the hand-built body so quotes in a
            // password keep the JSON valid.
            var content = new StringContent("{" +
                        $"\"BenutzerName\": \"{JsonEncodedText.Encode(account.LoginName ?? string.Empty)}\"," +
                        $"\"Passwort\": \"{JsonEncodedText.Encode(account.ClearPassword ?? string.Empty)}\"" +
                        "}", Encoding.UTF8, "application/json");

            try
            {
                var res = await httpClient.PostAsync(Url + "/Controller/Login", content);
                return !(res == null || !res.IsSuccessStatusCode);
            }
            catch (Exception)
            {
                return false;
            }
        }

        return false;
    }

    private async Task Logout()
    {
        try
        {
            var res = await httpClient.PostAsync(Url + "/Controller/Logout", new StringContent("{}", Encoding.UTF8, "application/json"));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Services are resolved lazily on the first message because the MAUI service provider may not
    /// exist yet when the constructor runs.
    /// </summary>
    public async void Receive(CurrentAccountChangedMessage message)
    {
        if (!initialized)
        {
            LoadServices();
        }

        // A null account means logout; LoggedOut is broadcast before the logout request and Status
        // is left unchanged.
        if (message.Value == null)
        {
            WeakReferenceMessenger.Default.Send(new WebLoginStatusChangedMessage(WebLoginStatus.LoggedOut));
            await Logout();
        }
        else
        {
            if (await Login())
            {
                Status = WebLoginStatus.LoggedIn;
            }
            else
            {
                Status = WebLoginStatus.Failed;
            }

            WeakReferenceMessenger.Default.Send(new WebLoginStatusChangedMessage(Status));
        }
    }

    public Cookie GetCookie()
    {
        return cookieContainer.GetAllCookies().FirstOrDefault();
    }

    public async Task<bool> IsLoggedIn()
    {
        var account = await dataProvider.GetStoredData<Account>();
        return account != null;
    }

    /// <summary>
    /// If no MAUI service provider is available yet, initialized stays false and the next message
    /// tries again; Url keeps its old value when WebUrl is not configured.
    /// </summary>
    private void LoadServices()
    {
        if (Application.Current?.Handler?.MauiContext?.Services is not { } services)
        {
            return;
        }

        dataProvider = services.GetService<IDataProvider>();
        var appConfig = services.GetService<IAppConfig>();
        Url = appConfig?.Get("WebUrl") ?? Url;
        initialized = true;
    }
}
