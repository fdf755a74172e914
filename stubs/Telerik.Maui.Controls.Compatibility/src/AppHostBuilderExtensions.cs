// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls.Compatibility): the app builder's hook.
namespace Telerik.Maui.Controls.Compatibility;

public static class AppHostBuilderExtensions
{
    /// <summary>
    /// The stand-in controls derive from MAUI's own, whose handlers MAUI registers itself: nothing to add.
    /// </summary>
    public static MauiAppBuilder UseTelerik(this MauiAppBuilder builder) => builder;
}
