/*
 * Asks the injected popup service to show the popup tied to UpdaterPopupViewModel, passing the
 * message into that view model's Load through the service's callback.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.CustomControls.Popups.CustomUpdaterPopup;

namespace Prinevik.Mobile.CustomControls.CustomUpdaterPopup;

public class PopupServiceViewModel(IPopupService popupService) : ObservableObject
{
    readonly IPopupService popupService = popupService;

    public void ShowUpdaterPopup(string message) 
    {
        popupService.ShowPopup<UpdaterPopupViewModel>((viewModel) => viewModel.Load(message));
    }
}
