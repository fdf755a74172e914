using Briraria.Diagnostics;

namespace Prinevik.Services.Background;

/// <summary>
/// Runs every registered <see cref="IBackgroundInitializable"/> once the app has started. A failing one
/// is logged and does not stop the others.
/// </summary>
public sealed class BackgroundInitializationService(IEnumerable<IBackgroundInitializable> initializables)
{
    private static readonly ILog Log = LogManager.GetLog(typeof(BackgroundInitializationService));

    public async Task InitializeAsync()
    {
        foreach (var initializable in initializables)
        {
            try
            {
                await initializable.InitializeOnAppStartAsync();
            }
            catch (Exception ex)
            {
                Log.Error($"Fehler bei der Initialisierung von {initializable.GetType().Name}", ex);
            }
        }
    }
}
