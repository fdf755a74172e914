/*
 * Page that binds to a StartUpdaterViewModel and starts that view model's update when it is built.
 */
namespace Prinevik.Mobile.Services.Updater.StartUpdater
{
    /// <summary>
    /// View for the initialization data update.
    /// </summary>
    public partial class StartUpdaterPriritoView : ContentPage
    {
        private readonly StartUpdaterViewModel viewModel;

        /// <inheritdoc/>
        public StartUpdaterPriritoView(StartUpdaterViewModel viewModel)
        {
            this.InitializeComponent();

            this.BindingContext = viewModel;

            this.viewModel = viewModel;

            // Queued on the dispatcher rather than awaited here, so the constructor returns before
            // the update runs.
            this.Dispatcher.Dispatch(async () => await viewModel.StartUpdater());
        }
    }
}
