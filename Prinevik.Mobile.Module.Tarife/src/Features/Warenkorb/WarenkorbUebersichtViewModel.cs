/*
 * Shows the shopping-cart contents from WarenkorbQueue and lets the user delete an item, edit an
 * item's person through a popup, open checkout or close the view. After each change, Items is
 * rebuilt from the queue, so the queue is the source of truth. Editing has a required order:
 * TicketBearbeiten stores the item's index and subscribes to the popup's event, then
 * OnWarenkorbPersonChanged reads that index and unsubscribes.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Module.Tarife.WarenkorbPopups;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Prinevik.Mobile.Module.Tarife.Features.Warenkorb
{
    public partial class WarenkorbUebersichtViewModel : ViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(WarenkorbUebersichtViewModel));

        #region Properties

        /// <summary>
        /// Replacing the whole collection raises change notifications for HasItems and
        /// GesamtpreisInCent. Adding or removing elements in place would not refresh them.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasItems))]
        [NotifyPropertyChangedFor(nameof(GesamtpreisInCent))]
        private ObservableCollection<WarenkorbCheckoutItem> items = [];

        public bool HasItems => Items.Count > 0;

        /// <summary>
        /// Sums the prices of all items, for example 500 + 250 = 750. An empty cart gives 0.
        /// </summary>
        public int GesamtpreisInCent => Items.Sum(item => item.PreisInCent);

        public int WarenkorbItemIndexToChange { get; set; }

        public WarenkorbPersonBearbeitenPopupViewModel PopupViewModel { get; set; }
        public WarenkorbPersonBearbeitenPopup Popup { get; set; }

        #endregion

        #region Lifecycle

        public override async Task LoadOnAppearing()
        {
            // Assigns on the main thread because the assignment raises bound property
            // notifications.
            await MainThread.InvokeOnMainThreadAsync(() => Items = new ObservableCollection<WarenkorbCheckoutItem>(WarenkorbQueue.Items));
        }

        public async void OnWarenkorbPersonChanged(object sender, EventArgs e)
        {
            await Popup.CloseAsync();
            // Unsubscribes so a later edit does not also run this handler for an old popup view
            // model.
            PopupViewModel.WarenkorbAktualisiert -= OnWarenkorbPersonChanged;

            var person = new WarenkorbPerson
            {
                Vorname = PopupViewModel.Vorname,
                Nachname = PopupViewModel.Nachname,
                Geburtsdatum = (DateTime)PopupViewModel.Geburtsdatum
            };

            // Relies on Items being unchanged since TicketBearbeiten stored the index.
            WarenkorbCheckoutItem itemToChangePerson = Items[WarenkorbItemIndexToChange];
            var changedItem = itemToChangePerson;
            changedItem.Person = person;

            WarenkorbQueue.RemoveItem(itemToChangePerson);
            WarenkorbQueue.AddItem(changedItem);

            Items = new ObservableCollection<WarenkorbCheckoutItem>(WarenkorbQueue.Items);
        }

        #endregion

        #region Functions

        [RelayCommand]
        private async Task OpenCheckout()
        {
            try
            {
                // The checkout page receives the current collection and the total under these
                // keys.
                var navigationParameter = new Dictionary<string, object>
                {
                    { "Items", Items },
                    { "GesamtpreisInCent", GesamtpreisInCent }
                };
                await Shell.Current.GoToAsync("CheckoutView", navigationParameter);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen des Ticketverkaufs", ex);
            }
        }

        [RelayCommand]
        private async Task WarenkorbItemLoeschen(WarenkorbCheckoutItem item)
        {
            WarenkorbQueue.RemoveItem(item);
            Items = new ObservableCollection<WarenkorbCheckoutItem>(WarenkorbQueue.Items);
        }

        [RelayCommand]
        private async Task TicketBearbeiten(WarenkorbCheckoutItem item)
        {
            // Stores the position for OnWarenkorbPersonChanged to use when the popup reports a
            // change.
            WarenkorbItemIndexToChange = Items.IndexOf(item);
            PopupViewModel = new WarenkorbPersonBearbeitenPopupViewModel
            {
                Produktname = item.Produktname
            };
            PopupViewModel.WarenkorbAktualisiert += OnWarenkorbPersonChanged;
            Popup = new WarenkorbPersonBearbeitenPopup(PopupViewModel);
            Shell.Current.CurrentPage.ShowPopup(Popup);
        }

        [RelayCommand]
        private async Task CloseWarenkorb()
        {
            // ".." navigates back one level in the Shell stack.
            await Shell.Current.GoToAsync("..");
        }

        #endregion
    }
}
