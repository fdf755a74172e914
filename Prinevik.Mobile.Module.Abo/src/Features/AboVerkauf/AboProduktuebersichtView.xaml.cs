/*
 * Binds the injected view model as page context and, on either of two taps, clears the navigation
 * stack before Shell routes to a ticket or archive page.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf;

public partial class AboProduktuebersichtView
{
    public AboProduktuebersichtView(AboProduktuebersichtViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    private async void OnTicketsTapped(object sender, TappedEventArgs e)
    {
        // Popping to root first, without animation, means the route below is pushed from the root
        // page rather than on top of this one.
        await Navigation.PopToRootAsync(animated: false);
        await Shell.Current.GoToAsync("AboTicketUebersichtView");
    }

    private async void OnTicketarchivTapped(object sender, TappedEventArgs e)
    {
        await Navigation.PopToRootAsync(animated: false);
        await Shell.Current.GoToAsync("TicketArchivUebersichtView");
    }
}
