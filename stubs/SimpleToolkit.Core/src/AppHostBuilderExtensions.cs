// Stand-in for the package SimpleToolkit.Core.
namespace SimpleToolkit.Core;

public static class AppHostBuilderExtensions
{
    /// <summary>The stand-in needs no handlers, so there is nothing to register.</summary>
    public static MauiAppBuilder UseSimpleToolkit(this MauiAppBuilder builder) => builder;

    /// <summary>Calls back with the window's safe area: a device without notches or bars has none, so once with zero.</summary>
    public static void SubscribeToSafeAreaChanges(this Window window, Action<Thickness> changed) => changed(new Thickness(0));
}
