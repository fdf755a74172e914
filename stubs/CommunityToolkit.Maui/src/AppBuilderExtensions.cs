// Stand-in for the package CommunityToolkit.Maui.
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>The stand-in needs no handlers, so there is nothing to register.</summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
