/*
 * Runs a checkout screen. It takes the cart items from Shell navigation query attributes and loads
 * the stored account and its payment methods when the page appears. On purchase, it turns each
 * item into a cart order, prepares it, validates it through a payment redirect URL if one is
 * given, and then completes it. The selected payment can be set by the load step, by the
 * add-payment command, or by a PaymentSelectedMessage once Init has registered the instance.
 * Passenger edits go through a popup whose view model raises an event, and the item index stored
 * before opening the popup tells the handler which item to update.
 */
using Briraria.Diagnostics;
using Briraria.Storage;
using Microsoft.Maui.ApplicationModel;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Helpers;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Mobile.Module.Tarife.Features.Checkout.Messages;
using Prinevik.Mobile.Module.Tarife.WarenkorbPopups;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment.Domain;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Mobile.Services.Warenkorb.Domain;
using CommunityToolkit.Maui.Views;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Tarife.Features.Checkout
{
	public partial class CheckoutViewModel : ValidatorViewModelBase, IRecipient<PaymentSelectedMessage>, IQueryAttributable
	{
		private static readonly ILog Log = LogManager.GetLog(typeof(CheckoutViewModel));
		/// <summary>
		/// Assigning Items also raises a change for GesamtpreisInCent, so the total follows a
		/// replaced collection; adding or changing items inside the same collection does not raise
		/// it.
		/// </summary>
		[ObservableProperty]
		[NotifyPropertyChangedFor("GesamtpreisInCent")]
		private ObservableCollection<WarenkorbCheckoutItem> items = [];
		/// <summary>
		/// Serves as the CanExecute of PurchaseTicketCommand, and every change re-queries it, so
		/// buying is possible only while the declaration is accepted.
		/// </summary>
		[ObservableProperty]
		[NotifyCanExecuteChangedFor("PurchaseTicketCommand")]
		private bool isErklaerungAkzeptiert;
		[ObservableProperty]
		[NotifyPropertyChangedFor("HasSelectedPayment")]
		private Payment? selectedPayment;
		private readonly IAlertService alertService;
		private readonly IAppConfig appConfig;
		private readonly IDataProvider dataProvider;
		private readonly IWarenkorbService warenkorbService;
		private readonly PaymentHandler paymentHandler;
		/// <summary>
		/// Set by LoadOnAppearing from stored data; it stays null when no account is stored, and
		/// PurchaseTicket and ZahlungsMethodeHinzufuegen then run with no account.
		/// </summary>
		private Account? account;
		/// <summary>
		/// Sums item prices in cents: items of 250 and 180 give 430, and an empty collection gives
		/// 0.
		/// </summary>
		public int GesamtpreisInCent => Items.Sum((WarenkorbCheckoutItem x) => x.PreisInCent);
		public bool HasSelectedPayment => SelectedPayment != null;
		/// <summary>
		/// Position in Items of the item whose passenger is being edited; TicketBearbeiten writes
		/// it and OnWarenkorbPersonChanged reads it.
		/// </summary>
		public int WarenkorbItemIndexToChange { get; set; }
		public WarenkorbPersonBearbeitenPopupViewModel PopupViewModel { get; set; }
		public WarenkorbPersonBearbeitenPopup Popup { get; set; }
		public Func<ObservableObject, Task> ScrollIntoViewAction { get; set; }

		public CheckoutViewModel(IAppConfig appConfig, IDataProvider dataProvider, IWarenkorbService warenkorbService, PaymentHandler paymentHandler, IAlertService alertService)
		{
			this.appConfig = appConfig;
			this.dataProvider = dataProvider;
			this.warenkorbService = warenkorbService;
			this.paymentHandler = paymentHandler;
			this.alertService = alertService;
		}

		public void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			// The indexer throws when the query has no Items key, and the as cast yields null when
			// the entry has another type.
			Items = query["Items"] as ObservableCollection<WarenkorbCheckoutItem>;
			// Raised again because the generated setter stays silent when the same collection
			// instance is assigned a second time.
			OnPropertyChanged("Items");
		}

		public override Task Init()
		{
			// Registration is what lets Receive get PaymentSelectedMessage; the default weak
			// reference messenger holds this instance only weakly.
			WeakReferenceMessenger.Default.Register<PaymentSelectedMessage>(this);
			return base.Init();
		}

		public override async Task LoadOnAppearing()
		{
			IsBusy = true;
			account = await dataProvider.GetStoredData<Account>();
			// Without a stored account no payments are loaded and the current selection stays as
			// it is.
			if (account != null)
			{
				List<Payment> payments = await paymentHandler.LoadPayments(account);
				ZahlungsmethodeFavorit favorit = await dataProvider.GetStoredData<ZahlungsmethodeFavorit>();
				if (favorit != null && SelectedPayment == null)
				{
					// With no selection yet, the stored favourite wins when it is still among the
					// loaded payments; otherwise the first payment is used, or none when the list is empty.
					SelectedPayment = payments?.FirstOrDefault(p => p.Id == favorit.Id);
				}
				if (SelectedPayment == null)
				{
					SelectedPayment = payments?.FirstOrDefault();
				}
			}
			IsBusy = false;
		}

		[RelayCommand(CanExecute = "IsErklaerungAkzeptiert")]
		private async Task PurchaseTicket()
		{
			try
			{
				IsBusy = true;
				// These checks run inside the try, so if one throws, it ends in the logged error
				// and the error popup like any other failure.
				Assert.NotNull(account, "account");
				Assert.NotNull(account.Kundennummer, "Kundennummer");
				Assert.NotNull(SelectedPayment, "SelectedPayment");

				// MandantId falls back to 100 when unset; a non-numeric MandantId or customer
				// number makes int.Parse throw, and that ends in the catch below.
				var warenkorb = new Prinevik.Mobile.Services.Warenkorb.Domain.Warenkorb
				{
					MandantId = int.Parse(((IDefaultsAppConfig)appConfig).Get("MandantId", "100")),
					KundenNummer = int.Parse(account.Kundennummer),
					WarenkorbPayment = new WarenkorbPayment
					{
						WarenkorbPaymentPsp = new WarenkorbPaymentPsp
						{
							PaymentMethodId = SelectedPayment.Id,
							PaymentMethodType = SelectedPayment.PaymentMethodTyp,
							PaymentProviderType = default
						}
					},
					WarenkorbItems = new List<WarenkorbItem>()
				};

				// Each checkout item becomes one main product line carrying the passenger's name
				// and birth date; reading Gueltigkeit.Value requires each item to have a validity
				// start.
				foreach (WarenkorbCheckoutItem item in Items)
				{
					WarenkorbItem kaufItem = new WarenkorbItem
					{
						FahrgastGeburtsdatum = item.Person.Geburtsdatum,
						FahrgastNachname = item.Person.Nachname,
						FahrgastVorname = item.Person.Vorname,
						Preisstufe = item.Preisstufe,
						ProduktBeschreibung = item.Produktname,
						Gueltigkeitsbeginn = item.Gueltigkeit.Value,
						HauptProdukt = true,
						TarifVersionId = item.TarifVersionId,
						ProduktId = item.ProduktId,
						PreisInCent = item.PreisInCent,
						PreisMwstId = item.ProduktPreisMwstId,
						TarifTyp = item.TarifTyp,
						PreisMwstInCent = item.ProduktPreisMwstInCent,
						StartHaltestellenBezeichnung = item.StartHaltestellenBezeichnung,
						StartHaltestellenNummer = item.StartHaltestellenNummer,
						StartTarifgebietNummer = item.StartTarifgebietNummer,
						ZielTarifgebietNummer = item.ZielTarifgebietNummer,
						ViaTarifgebietNummer = item.ViaTarifgebietNummer
					};
					warenkorb.WarenkorbItems.Add(kaufItem);
				}

				PrepareWarenkorbKaufReply prepareWarenkorbResponse = await warenkorbService.PrepareWarenkorbKauf(warenkorb, account);

				// With no redirect URL the purchase proceeds directly; otherwise the handler's
				// result decides, and a false result ends the command without completing anything
				// and without a message.
				bool isPaymentMethodValidated = false;
				if (!string.IsNullOrEmpty(prepareWarenkorbResponse.PaymentRedirectUrl))
				{
					isPaymentMethodValidated = await paymentHandler.ValidatePaymentMethod(prepareWarenkorbResponse.PaymentRedirectUrl);
				}
				else
				{
					isPaymentMethodValidated = true;
				}

				if (isPaymentMethodValidated)
				{
					// Completion reuses the same cart object together with the cart and payment
					// ids returned by the prepare step.
					AccomplishWarenkorbKaufReply accomplishWarenkorbKaufReply = await warenkorbService.AccomplishWarenkorbKauf(new AccomplishWarenkorbKaufRequest
					{
						Warenkorb = warenkorb,
						WarenkorbId = prepareWarenkorbResponse.WarenkorbId,
						PaymentId = prepareWarenkorbResponse.PaymentId
					}, account);

					// The queue is cleared and the tickets are broadcast only after a completed
					// purchase.
					WarenkorbQueue.Clear();
					WeakReferenceMessenger.Default.Send(new TicketPurchasedMessage(accomplishWarenkorbKaufReply.Tickets));

					// When the current route already contains tickets, popping to the root is
					// enough; otherwise a tab bar message asks for the tickets page. A null Shell
					// gives an empty route and takes the message branch.
					string currentRootPageRoute = Shell.Current?.CurrentState?.Location?.OriginalString ?? string.Empty;
					if (currentRootPageRoute.Contains("tickets"))
					{
						await Shell.Current.Navigation.PopToRootAsync();
					}
					else
					{
						IPageType ticketPageType = PageTypeHelper.GetPageTypeByRoute("tickets");
						WeakReferenceMessenger.Default.Send(new TabBarNavigationChangedMessage(ticketPageType));
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("Fehler bei Ticketkauf", ex);
				await alertService.DisplayPopup("Fehler beim Kauf des Tickets", "Es ist ein Fehler beim Kauf des Tickets aufgetreten.");
			}
			finally
			{
				IsBusy = false;
			}
		}

		[RelayCommand]
		private async Task TicketBearbeiten(WarenkorbCheckoutItem item)
		{
			// IndexOf gives -1 when the item is not in Items.
			WarenkorbItemIndexToChange = Items.IndexOf(item);
			PopupViewModel = new WarenkorbPersonBearbeitenPopupViewModel
			{
				Produktname = item.Produktname
			};
			// OnWarenkorbPersonChanged removes this subscription again once it has handled the
			// event.
			PopupViewModel.WarenkorbAktualisiert += OnWarenkorbPersonChanged;
			Popup = new WarenkorbPersonBearbeitenPopup(PopupViewModel);
			Shell.Current.CurrentPage.ShowPopup(Popup);
		}

		[RelayCommand]
		private async Task ZahlungsMethodeHinzufuegen()
		{
			try
			{
				IsBusy = true;
				// account is null here when LoadOnAppearing found no stored account. The first
				// returned payment becomes the selection, and an empty or null list clears it.
				List<Payment> payments = await paymentHandler.AddPayment(account);
				SelectedPayment = payments?.FirstOrDefault();
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Hinzufügen einer Zahlungsmethode", ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		[RelayCommand]
		private async Task ZahlungsMethodeAuswaehlen()
		{
			try
			{
				IsBusy = true;
				// Navigation failures are only logged, with no popup shown to the user.
				await Shell.Current.GoToAsync("CheckoutZahlartenView");
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Auswählen einer Zahlungsmethode", ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Being async void, exceptions here do not reach the event raiser. The popup is closed
		/// before its values are read, and Geburtsdatum.Value needs a birth date to have been
		/// entered. The new person replaces the one on the item at the stored index, and Items is
		/// raised by hand because the collection instance itself does not change.
		/// </summary>
		public async void OnWarenkorbPersonChanged(object sender, EventArgs e)
		{
			await Popup.CloseAsync();
			PopupViewModel.WarenkorbAktualisiert -= OnWarenkorbPersonChanged;
			WarenkorbPerson person = new WarenkorbPerson
			{
				Vorname = PopupViewModel.Vorname,
				Nachname = PopupViewModel.Nachname,
				Geburtsdatum = PopupViewModel.Geburtsdatum.Value
			};
			Items[WarenkorbItemIndexToChange].Person = person;
			OnPropertyChanged("Items");
		}

		[RelayCommand]
		private async Task OpenPrivacyPolicy()
		{
			await OpenUri("DatenschutzUrl");
		}

		[RelayCommand]
		private async Task OpenTerms()
		{
			await OpenUri("AgbUrl");
		}

		private async Task OpenUri(string key)
		{
			try
			{
				// A missing config value becomes an empty string, which the Uri constructor
				// rejects; that and any browser failure are only logged.
				Uri uri = new Uri(appConfig.Get(key) ?? string.Empty);
				await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
			}
			catch (Exception ex)
			{
				Log.Error("Fehler beim Öffnen der URL für den Schlüssel " + key, ex);
			}
		}

		public void Receive(PaymentSelectedMessage message)
		{
			// A message without a value leaves the current selection unchanged.
			if (message.Value != null)
			{
				SelectedPayment = message.Value;
			}
		}
	}
}
