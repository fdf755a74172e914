// Stand-in for the package CommunityToolkit.Maui.
namespace CommunityToolkit.Maui.Core;

public interface IPopupService
{
    /// <summary>Shows the popup registered for the view model (AddTransientPopup), after onPresenting got its view model.</summary>
    void ShowPopup<TViewModel>(Action<TViewModel> onPresenting);
}
