namespace Prinevik.Helpers;

/// <summary>
/// Looks up the app's resources; a missing key gives null, so the control keeps its default look.
/// </summary>
public static class ResourceHelper
{
    public static Style? TryGetResourceStyle(string key) => TryGetResource(key) as Style;

    public static Color? TryGetResourceColor(string key) => TryGetResource(key) as Color;

    private static object? TryGetResource(string key)
        => Application.Current?.Resources.TryGetValue(key, out var value) == true ? value : null;
}
