namespace Prinevik.Mobile.Services;

/// <summary>
/// Shared by the repositories of the app's operating data (see <see cref="BetriebRepository"/>).
/// </summary>
public sealed class TransNummerRepository
{
}
