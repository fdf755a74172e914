// Stand-in for the package CommunityToolkit.Maui: shows popups found by their view model type.
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;

namespace CommunityToolkit.Maui;

public class PopupService : IPopupService
{
    internal static readonly Dictionary<Type, Type> PopupTypes = new();

    public void ShowPopup<TViewModel>(Action<TViewModel> onPresenting)
    {
        var popup = (Popup)IPlatformApplication.Current!.Services.GetRequiredService(PopupTypes[typeof(TViewModel)]);
        onPresenting((TViewModel)popup.BindingContext);
        Application.Current!.Windows[0].Page!.ShowPopup(popup);
    }
}
