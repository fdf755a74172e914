/*
 * Code-behind for the product overview landing page. It binds the page to its view model and turns
 * taps on the ticket and ticket archive entries into Shell navigation. Product taps are passed on
 * to the view model.
 */
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboInhaber;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzerAnschrift;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzer;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZahlungsmethode;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZusammenfassung;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf;

public partial class LandingPageAboProduktuebersichtView : ViewBase
{
    private readonly LandingPageAboProduktuebersichtViewModel viewModel;

    public LandingPageAboProduktuebersichtView(LandingPageAboProduktuebersichtViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();

        // The view model is also kept in a field so `OnProduktTapped` can call it directly.
        BindingContext = viewModel;
        this.viewModel = viewModel;
    }

    private async void OnTicketsTapped(object sender, TappedEventArgs e)
    {
        // Clears the navigation stack without animation before the ticket overview route is
        // opened, so the page is reached from the root.
        await Navigation.PopToRootAsync(false);
        await Shell.Current.GoToAsync(nameof(Features.AboTicket.AboTicketUebersichtView));
    }

    private async void OnTicketarchivTapped(object sender, TappedEventArgs e)
    {
        await Navigation.PopToRootAsync(false);
        await Shell.Current.GoToAsync(nameof(Features.AboTicket.TicketArchivUebersichtView));
    }

    private async void OnProduktTapped(object sender, TappedEventArgs e)
    {
        // `as` yields null when the tap parameter is not a `Produkt`; `ProduktTapped` then skips
        // storing it but still runs the account check.
        var produkt = e.Parameter as Produkt;
        await viewModel.ProduktTapped(produkt);
    }
}
