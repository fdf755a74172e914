using IdentityModel.OidcClient.Browser;

namespace Prinevik.Mobile.Module.Login.Features.SingleSignOn;

/// <summary>
/// Implementation of IBrowser that uses a WebView to perform the authentication.
/// </summary>
public sealed class MauiWebViewAuthenticationBrowser : IdentityModel.OidcClient.Browser.IBrowser
{

    /// <summary>
    /// The WebView used to perform the authentication.
    /// </summary>
    private readonly WebView webView;

    /// <summary>
    /// Initializes a new instance of the <see cref="MauiWebViewAuthenticationBrowser"/> class.
    /// </summary>
    /// <param name="webView">The web view.</param>
    public MauiWebViewAuthenticationBrowser(WebView webView)
    {
        this.webView = webView;
    }


    /// <summary>
    /// Invokes the authentication process.
    /// </summary>
    /// <param name="options">The options.</param>
    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        var tcs = new TaskCompletionSource<BrowserResult>();

        // The result completes on the first navigation whose URL starts with EndUrl, which is the
        // callback holding the code. The view is then collapsed to zero size to hide that page.
        webView.Navigated += (sender, e) =>
        {
            if (e.Url.StartsWith(options.EndUrl))
            {
                webView.WidthRequest = 0;
                webView.HeightRequest = 0;

                // A later navigation to the callback must not set the result again, because
                // SetResult throws on a task that has already completed.
                if (tcs.Task.Status != TaskStatus.RanToCompletion)
                {
                    tcs.SetResult(new BrowserResult
                    {
                        ResultType = BrowserResultType.Success,
                        Response = e.Url.ToString()
                    });

                    
                }
            }
        };

        // Webview umleiten zu StartUrl
        webView.Source = new UrlWebViewSource
        {
            Url = options.StartUrl
        };


        // Benutzer wird angezeigt
        return await tcs.Task;
    }
}
