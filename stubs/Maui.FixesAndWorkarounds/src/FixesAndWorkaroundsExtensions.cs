// Stand-in for the package Maui.FixesAndWorkarounds: its fixes are for Android's and iOS's views; off those platforms they do nothing.
namespace Maui.FixesAndWorkarounds;

public static class FixesAndWorkaroundsExtensions
{
    public static MauiAppBuilder ConfigureKeyboardAutoScroll(this MauiAppBuilder builder) => builder;

    public static MauiAppBuilder ConfigureEntryNextWorkaround(this MauiAppBuilder builder) => builder;

    public static MauiAppBuilder ConfigureShellWorkarounds(this MauiAppBuilder builder) => builder;
}
