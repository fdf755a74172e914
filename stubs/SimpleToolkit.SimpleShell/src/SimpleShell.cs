// Stand-in for the package SimpleToolkit.SimpleShell: a Shell whose look is a view of the app's own (RootPageContainer).
namespace SimpleToolkit.SimpleShell;

public class SimpleShell : Shell
{
    View? rootPageContainer;

    /// <summary>The view drawn around the pages (tab bar etc.); it shares the shell's BindingContext and resources.</summary>
    public View? RootPageContainer
    {
        get => rootPageContainer;
        set
        {
            if (rootPageContainer != null) RemoveLogicalChild(rootPageContainer);
            rootPageContainer = value;
            if (value != null) AddLogicalChild(value);
            OnPropertyChanged();
        }
    }
}

/// <summary>The place in RootPageContainer where the shell's current page is shown.</summary>
public class SimpleNavigationHost : View
{
}

public static class AppHostBuilderExtensions
{
    /// <summary>The stand-in needs no handlers, so there is nothing to register.</summary>
    public static MauiAppBuilder UseSimpleShell(this MauiAppBuilder builder) => builder;
}
