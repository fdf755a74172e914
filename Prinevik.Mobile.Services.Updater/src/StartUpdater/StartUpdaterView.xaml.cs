/*
 * Binds the page to its view model and queues the view model's StartUpdater call on the page's
 * dispatcher.
 */
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.Services.Updater.StartUpdater;

/// <summary>
/// View that initiates the update process
/// </summary>
public partial class StartUpdaterView : ContentPage
{
    private StartUpdaterViewModel viewModel;

    public StartUpdaterView(StartUpdaterViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
        this.viewModel = viewModel;

        // The call is queued rather than awaited, because a constructor cannot await.
        Dispatcher.Dispatch(async () =>
        {
            await viewModel.StartUpdater();
        });
    }
}
