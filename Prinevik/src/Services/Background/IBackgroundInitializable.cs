namespace Prinevik.Services.Background;

/// <summary>
/// A service that does work in the background once the app has started.
/// </summary>
public interface IBackgroundInitializable
{
    Task InitializeOnAppStartAsync();
}
