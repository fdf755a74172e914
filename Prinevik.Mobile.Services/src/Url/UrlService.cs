/*
 * Opens an absolute URL in the system-preferred browser through MAUI. Every failure surfaces as an
 * exception rather than a return value.
 */
namespace Prinevik.Mobile.Services.Url;

public sealed class UrlService : IUrlService
{
    public async Task OpenUrl(string url)
    {
        // Null, empty and whitespace-only strings all throw ArgumentNullException, not
        // ArgumentException.
        if (string.IsNullOrWhiteSpace(url))
        {
            throw new ArgumentNullException(nameof(url), "Die URL darf nicht leer sein.");
        }

        // Only absolute URIs pass. A string without a scheme, such as "abc", fails to parse and
        // reaches the ArgumentException below.
        if (Uri.TryCreate(url, UriKind.Absolute, out Uri? uri))
        {
            try
            {
                // Errors from the browser launch are rethrown as a general Exception. The original
                // message is appended and the original exception is kept as the inner exception.
                await Microsoft.Maui.ApplicationModel.Browser.OpenAsync(uri, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                // URL konnte nicht geöffnet werden
                throw new Exception("Beim Öffnen der URL ist ein Fehler aufgetreten: " + ex.Message, ex);
            }
        }
        else
        {
            throw new ArgumentException("Die URL ist nicht gültig.", nameof(url));
        }
    }
}
