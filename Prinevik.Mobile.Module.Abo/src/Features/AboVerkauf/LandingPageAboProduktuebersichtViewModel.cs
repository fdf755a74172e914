/*
 * Backs the subscription product landing page. It loads the product list and the stored account
 * each time the page initialises or reappears, and sends a user with a stored account to the home
 * route. Tapping a product stores it through the data provider. It then shows a login popup if no
 * account is known, or otherwise navigates to the sale view.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.LoginRequiredPopup;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf
{
    public partial class LandingPageAboProduktuebersichtViewModel : ViewModelBase
    {
        [ObservableProperty]
        public ObservableCollection<Produkt> produkte;

        private readonly IProduktService produktService;
        private readonly IDataProvider dataProvider;
        public Account? Account { get; set; }

        public LandingPageAboProduktuebersichtViewModel(IProduktService produktService, IDataProvider dataProvider)
        {
            this.produktService = produktService;
            this.dataProvider = dataProvider;
        }

        public override async Task Init()
        {
            await this.InitializeLandingPage();
        }
        public override async Task LoadOnAppearing()
        {
            await this.InitializeLandingPage();
        }

        /// <summary>
        /// A null product is ignored. The product is stored before the account check, so it is
        /// still stored while the login popup is shown.
        /// </summary>
        public async Task ProduktTapped(Produkt produkt)
        {
            if (produkt is not null)
            {
                await this.dataProvider.SetStoredData(produkt);
                if (this.Account is null)
                {
                    LoginRequiredPopupView popup = new(new LoginRequiredPopupViewModel());
                    await Microsoft.Maui.Controls.Shell.Current.CurrentPage.ShowPopupAsync(popup);
                    return;
                }
                await Shell.Current.GoToAsync("AboVerkaufView");
            }
        }

        /// <summary>
        /// Reads the account again on every call, so an account stored since the last appearance is
        /// picked up. When an account exists, the stored product is removed before navigating to
        /// home.
        /// </summary>
        private async Task InitializeLandingPage()
        {
            this.Produkte = await this.produktService.GetProdukte();
            this.Account = await this.dataProvider.GetStoredData<Account>();
            await base.LoadOnAppearing();

            if (this.Account is not null)
            {
                this.dataProvider.RemoveStoredData<Produkt>();
                await Shell.Current.GoToAsync("///home");
            }
        }
    }
}
