/*
 * Loads the product list and the stored account when the page is initialised and each time it
 * reappears, and handles a product tap. `Init` and `LoadOnAppearing` both run
 * `InitializeLandingPage`, so the list and account are fetched again on every appearance. A tap
 * stores the chosen product through the data provider. It then shows a login popup or opens the
 * subscription sales page, depending on whether an account was found. The stored product is
 * removed again when the page disappears.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.CustomControls.Popups.LoginRequiredPopup;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
using Prinevik.Mobile.Module.Abo.Services;
using CommunityToolkit.Maui.Views;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf;

public partial class AboProduktuebersichtViewModel : ViewModelBase
{
    [ObservableProperty]
    public ObservableCollection<Produkt> produkte;

    private readonly IProduktService produktService;
    private readonly IDataProvider dataProvider;

    /// <summary>
    /// Null when the data provider returned no stored account; `ProduktTapped` uses this to choose
    /// between the login popup and the sales page.
    /// </summary>
    public Account Account { get; set; }

    public AboProduktuebersichtViewModel(IProduktService produktService, IDataProvider dataProvider)
    {
        this.produktService = produktService;
        this.dataProvider = dataProvider;
    }

    /// <inheritdoc/>
    public override async Task Init()
    {
        await InitializeLandingPage();
    }

    /// <inheritdoc/>
    public override async Task LoadOnAppearing()
    {
        await InitializeLandingPage();
        
    }

    public override Task LoadOnDisappearing()
    {
        // Drops the product stored by `ProduktTapped` when this page leaves the screen.
        dataProvider.RemoveStoredData<Produkt>();
        return base.LoadOnDisappearing();
    }

    [RelayCommand]
    public async Task ProduktTapped(Produkt produkt)
    {
        // A null product skips storing, but the account check and navigation below still run.
        if(produkt != null)
        {
            await dataProvider.SetStoredData<Produkt>(produkt);
        }

        // Without a stored account the user gets the login popup and stays on this page; otherwise
        // the subscription sales page is pushed by route name.
        if(Account == null)
        {
            var popup = new LoginRequiredPopupView(new LoginRequiredPopupViewModel());
            await Shell.Current.CurrentPage.ShowPopupAsync(popup);
        }
        else
        {
            await Shell.Current.GoToAsync(nameof(AboVerkaufView));
        }
    }

    private async Task InitializeLandingPage()
    {
        // Products and account are assigned before the base appearing logic runs, so it sees
        // current values.
        Produkte = await produktService.GetProdukte();
        Account = await dataProvider.GetStoredData<Account>();
        await base.LoadOnAppearing();
    }
}
