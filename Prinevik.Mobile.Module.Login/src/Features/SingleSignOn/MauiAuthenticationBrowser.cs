/*
 * Adapts the platform web authenticator to the OidcClient browser contract by opening the start
 * URL and waiting for the redirect to the end URL. A TaskCanceledException, raised when the
 * sign-in is dismissed, becomes a UserCancel result, and other exceptions reach the caller.
 */
using IdentityModel.Client;
using IdentityModel.OidcClient.Browser;
using Microsoft.Maui.Authentication;

namespace Prinevik.Mobile.Module.Login.Features.SingleSignOn;

/// <summary>
/// Implementation of IBrowser that uses the system web authenticator.
/// </summary>
public sealed class MauiAuthenticationBrowser : IdentityModel.OidcClient.Browser.IBrowser
{
    /// <summary>
    /// Invokes the browser.
    /// </summary>
    /// <param name="options">The options.</param>
    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        try
        {
            var result = await WebAuthenticator.Default.AuthenticateAsync(new Uri(options.StartUrl),

                new Uri(options.EndUrl));

            var reqUrl = new RequestUrl(options.EndUrl);
            // The callback values come back as a property dictionary, so they are appended as
            // query parameters to EndUrl to give OidcClient a response URL it can parse.
            var url = new RequestUrl(options.EndUrl).Create(new Parameters(result.Properties));


            return new BrowserResult
            {
                Response = url,
                ResultType = BrowserResultType.Success

            };
        }
        catch (TaskCanceledException)
        {
            return new BrowserResult
            {
                ResultType = BrowserResultType.UserCancel
            };
        }



    }
}
