/*
 * Wraps one OidcClient configured from the "SsoUrl" app setting and offers login, token refresh
 * and end-session logout. A successful login hands its result to the shared ITokenService, and
 * logout later reads the identity token from that same service, so the two calls share state
 * through it. Refresh and logout log exceptions and return null or an UnknownError result, while
 * LoginAsync lets exceptions propagate.
 */
using Briraria.Diagnostics;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using Prinevik.Mobile.Module.Services;

namespace Prinevik.Mobile.Module.Login.Features.SingleSignOn;

public sealed class MauiClient
{
    private readonly ILog Log = LogManager.GetLog(typeof(MauiClient));

    private readonly IAppConfig appConfig;
    private readonly OidcClient oidcClient;
    private readonly ITokenService tokenService;
    /// <summary>
    /// Setting this replaces the browser inside the OidcClient options, so it affects both login
    /// and LogoutAsync, for example when a MauiWebViewAuthenticationBrowser is assigned.
    /// </summary>
    public IdentityModel.OidcClient.Browser.IBrowser Browser
    {
        get => oidcClient.Options.Browser;
        set => oidcClient.Options.Browser = value;
    }

    public MauiClient(IAppConfig appConfig, ITokenService tokenService)
    {
        Assert.NotNull(appConfig, nameof(appConfig));
        Assert.NotNull(tokenService, nameof(tokenService));


        this.appConfig = appConfig;
        this.tokenService = tokenService;
        // RedirectUri is both the login callback and the post-logout redirect in LogoutAsync;
        // offline_access in the scope requests the refresh token that RefreshAccessToken needs.
        oidcClient = new OidcClient(new OidcClientOptions
        {
            Authority = appConfig.Get("SsoUrl"), 
            ClientId = "<client-id>",
            Scope = "openid profile offline_access",
           RedirectUri = "myapp://callback",
            Browser = new MauiAuthenticationBrowser(),
           
        });
    }

    public async Task<LoginResult> LoginAsync()
    {
        LoginResult loginResult = await this.oidcClient
            .LoginAsync()
            .ConfigureAwait(continueOnCapturedContext: false);

        // The token service is updated only when both a user and an access token came back; an
        // error result leaves the stored token unchanged.
        if (loginResult.User is not null && loginResult.AccessToken is not null)
        {
            this.tokenService.SetToken(loginResult);

        }

        return loginResult;
    }

    /// <summary>
    /// Refreshes an expired access token using the provided refresh token.
    /// </summary>
    /// <returns> The new access token or null if the refresh request failed.</returns>
    public async Task<RefreshTokenResult?> RefreshAccessToken(string refreshToken)
    {

        try
        { 
            RefreshTokenResult response = await oidcClient.RefreshTokenAsync(refreshToken, scope: "offline_access")
        .ConfigureAwait(continueOnCapturedContext: false);

            // An error response is mapped to null, like a thrown exception, so callers cannot tell
            // the two apart.
            return response.IsError ? null : response;
        }


        catch (Exception ex)
        { 
            Log.Error("Error refreshing access token", ex);
            return null;

        }
    }

    /// <summary>
    /// Logoff
    /// </summary>
    public async Task<BrowserResult> LogoutAsync()
    {
        try 
        { 
            // id_token_hint comes from tokenService.Token, which only LoginAsync sets. Without a
            // prior login in this process the hint is left out of the request.
            string? idToken = tokenService.Token?.IdToken;
            var logoutParameters = new Dictionary<string, string> {
                { "post_logout_redirect_uri", oidcClient.Options.RedirectUri }
            };
            if (idToken is not null)
            {
                logoutParameters.Add("id_token_hint", idToken);
            }

            LogoutRequest logoutRequest = new LogoutRequest();
            // The end-session URL is formed by appending "/connect/endsession" to the authority,
            // with the redirect and the optional hint as query parameters.
            string endSessionUrl = new RequestUrl(oidcClient.Options.Authority + "/connect/endsession")
                .Create(new Parameters(logoutParameters));
            var browserOptions = new BrowserOptions(endSessionUrl, oidcClient.Options.RedirectUri)
            {

                Timeout = TimeSpan.FromSeconds(logoutRequest.BrowserTimeout),
                DisplayMode = logoutRequest.BrowserDisplayMode
            };
            
            // The browser is called directly rather than through OidcClient, so the raw browser
            // outcome is returned and no token state is cleared here.
            var browserResult = await oidcClient.Options.Browser.InvokeAsync(browserOptions)
                .ConfigureAwait(continueOnCapturedContext: false);

         
            return browserResult;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Ausloggen über SSO", ex);
            return   new BrowserResult
            {
                ResultType = BrowserResultType.UnknownError
            };
        }
    }


}
