/*
 * Resolves a page from the running app's dependency injection container and returns it, failing if
 * the app, the page or the view model can't be resolved.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Prinevik.Mobile.CustomControls.TabBar.Services
{
    /// <summary>
    /// Factory-Klasse zur Erstellung von Seiten
    /// </summary>
    public static class PageFactory
    {
        public static Page CreatePage<TPage, TViewModel>()
            where TPage : Page
            where TViewModel : class
        {
            try
            {
                // Versuche Page aus DI zu holen
                TPage page = IPlatformApplication.Current?.Services.GetService<TPage>()!
                             ?? throw new InvalidOperationException($"View {typeof(TPage).Name} konnte nicht gefunden werden.");

                // A missing view model also stops creation, even after the page resolved.
                TViewModel viewModel = IPlatformApplication.Current?.Services.GetService<TViewModel>()!
                                        ?? throw new InvalidOperationException($"ViewModel {typeof(TViewModel).Name} konnte nicht gefunden werden.");

                return page;
            }
            catch (Exception ex)
            {
                // Every failure, including both throws above, is rethrown with this prefix before
                // the original message.
                throw new InvalidOperationException($"Fehler beim Erstellen der Seite: {ex.Message}");
            }
        }
    }
}
