/*
 * View model for a subscription contract screen. It gets the contract display model and the
 * cancellation date bounds through Shell query attributes, and lets the user add or switch the
 * payment method, open the linked ticket and cancel the contract. Cancellation takes two steps:
 * AboKuendigen opens a date popup wired to CancelSubscriptionCommand, whose handler stores the
 * chosen date in SelectedDate and then calls KuendigeVertrag, which reads it. The payment and
 * cancellation calls read the stored account from the data provider and skip the backend call when
 * none is stored. After a change, other screens are told through WeakReferenceMessenger messages
 * and the page navigates back.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Briraria.Diagnostics;
using Google.Protobuf.WellKnownTypes;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

public partial class AboVertragViewModel : Mobile.Base.ViewModelBase, IQueryAttributable
{
    /// <summary>
    /// Contract being shown, set from the navigation query; the payment, ticket and cancellation
    /// members dereference it without a null check, so they rely on ApplyQueryAttributes having
    /// supplied a model.
    /// </summary>
    [ObservableProperty]
    private Models.AboVertragAnzeige aboVertragAnzeige;
    [ObservableProperty]
    private DateTime minDatum;

    [ObservableProperty]
    private DateTime maxDatum;

    /// <summary>
    /// Set only by HandleCancellation just before KuendigeVertrag reads its Value.
    /// </summary>
    [ObservableProperty]
    private DateTime? selectedDate;

    private readonly IDataProvider dataProvider;
    private readonly Prinevik.Mobile.Module.Services.PaymentHandler paymentHandler;
    private readonly Prinevik.Mobile.Services.MaaS.Services.VertragGrpcService vertragGrpcService;
    private readonly IAlertService alertService;
    private readonly Services.TicketRepository ticketRepository;
    private readonly Prinevik.Mobile.Services.MaaS.Services.VertragVerwaltungGrpcService vertragVerwaltungGrpcService;
    /// <summary>
    /// Built by hand as a Command taking a nullable date so it can be handed to the cancellation
    /// popup, which invokes it with the picked date.
    /// </summary>
    public ICommand CancelSubscriptionCommand { get; }

    private static readonly ILog Log = LogManager.GetLog(typeof(AboVertragViewModel));

    public AboVertragView? View { get; set; }

    public AboVertragViewModel(Services.TicketRepository ticketRepository,IDataProvider dataProvider,Prinevik.Mobile.Module.Services.PaymentHandler paymentHandler,
                                Prinevik.Mobile.Services.MaaS.Services.VertragGrpcService vertragGrpcService,
                                Prinevik.Mobile.Services.MaaS.Services.VertragVerwaltungGrpcService vertragVerwaltungGrpcService,
                                IAlertService alertService)
    {
        // Only these three arguments go through Assert.NotNull; the other three are stored as
        // given.
        Assert.NotNull(ticketRepository, "ticketRepository");
        Assert.NotNull(dataProvider, "dataProvider");
        Assert.NotNull(vertragVerwaltungGrpcService, "vertragVerwaltungGrpcService");

        this.dataProvider = dataProvider;
        this.paymentHandler = paymentHandler;
        this.vertragGrpcService = vertragGrpcService;
        this.vertragVerwaltungGrpcService = vertragVerwaltungGrpcService;
        this.alertService = alertService;
        this.ticketRepository = ticketRepository;

        // Forwards the popup's date to HandleCancellation, which ignores a null date.
        CancelSubscriptionCommand = new Command<DateTime?>(async (selectedDate) =>
        {
            await HandleCancellation(selectedDate);
        });
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The indexer throws KeyNotFoundException if a key is absent; if present but not of the
        // expected type, as yields null. For example, a null MinDatum value falls back to now and
        // a null MaxDatum value to one year from now.
        AboVertragAnzeige = query["AboVertragAnzeige"] as Models.AboVertragAnzeige;
        MinDatum = query["MinDatum"] as DateTime? ?? DateTime.Now;
        MaxDatum = query["MaxDatum"] as DateTime? ?? DateTime.Now.AddYears(1);

        // The generated setters raise notifications only when the value changes; these calls raise
        // them again unconditionally, so bindings refresh even when an equal value was assigned.
        OnPropertyChanged(nameof(AboVertragAnzeige));
        OnPropertyChanged(nameof(MinDatum));
        OnPropertyChanged(nameof(MaxDatum));
    }

    /// <summary>
    /// Registers a new payment method for the stored account and makes the first method returned
    /// the contract's payment; a null or empty result sets the payment to null.
    /// </summary>
    [RelayCommand]
    private async Task AddPayment()
    {
        try
        {
            IsBusy = true;

            var account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

            if (account != null)
            {
                var payments = await paymentHandler.AddPayment(account);

                var tmpAboVertragAnzeige = AboVertragAnzeige;
                tmpAboVertragAnzeige.Payment = payments?.FirstOrDefault();

                // The generated setter skips notification when the same reference is assigned, so
                // setting null first forces bound views to re-read the changed Payment.
                AboVertragAnzeige = null;
                AboVertragAnzeige = tmpAboVertragAnzeige;
            }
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

    /// <summary>
    /// Each call builds a fresh popup view model and hooks OnPaymentSelected to it; IsBusy stays
    /// true until ShowPopupAsync completes when the popup closes.
    /// </summary>
    [RelayCommand]
    private async Task SelectPayment()
    {
        try
        {
            IsBusy = true;

            var viewModel = new Popups.ZahlartenAuswahlPopupViewModel();

            viewModel.PaymentSelected += OnPaymentSelected;

            var popup = new Popups.ZahlartenAuswahlPopup(viewModel);

            await Shell.Current.CurrentPage.ShowPopupAsync(popup);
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
    /// Switches payment only when it would change something: with no current payment any choice is
    /// applied, and with a current payment of Id 5, picking Id 5 does nothing while picking Id 7
    /// calls ChangePayment.
    /// </summary>
    private async void OnPaymentSelected(object sender, Prinevik.Mobile.Services.Payment.Domain.Payment payment)
    {
        if (AboVertragAnzeige.Payment != null)
        {
            if (AboVertragAnzeige.Payment.Id != payment.Id)
            {
                await ChangePayment(payment);
            }
        }
        else
        {
            await ChangePayment(payment);
        }
    }

    /// <summary>
    /// Without a stored account the backend call and toast are skipped, yet the refresh message and
    /// the back navigation still run. Any exception keeps the page open and shows a popup noting
    /// that the payment method may be changed only once per day.
    /// </summary>
    private async Task ChangePayment(Prinevik.Mobile.Services.Payment.Domain.Payment payment)
    {
        try
        {
            var account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

            if (account != null)
            {
                await vertragGrpcService.ChangeZahlungsmittelForVertragAsync(account, payment, AboVertragAnzeige.VertragId);

                await Toast.Make("Zahlungsmethode wurde erfolgreich geändert").Show();
            }

            // Tells listeners to reload their contract list so the new payment method shows up
            // after returning.
            WeakReferenceMessenger.Default.Send(new Prinevik.Mobile.Messages.VertraegeToRefreshMessage(true));

            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Ändern der Zahlungsmethode", ex);
            await alertService.DisplayPopup("Fehler beim Ändern der Zahlungsmethode", "Achten Sie drauf das die Zahlungsmethode nur einmal am Tag geändert werden darf");
        }
    }

    /// <summary>
    /// Opens the ticket view for this contract's ticket with the price shown.
    /// </summary>
    [RelayCommand]
    private async Task ItemSelected()
    {
        try
        {
            var navigationParameter = new Dictionary<string, object>
            {
                { "Ticket", AboVertragAnzeige.AboTicket },
                { "Titel", AboVertragAnzeige.AboTicket?.IstAbglaufen ?? true ? "Fahrschein ungültig" : "Fahrschein" },
                { "IsPreisVisible", true },
            };

            await Task.Delay(100);

            await Shell.Current.GoToAsync(nameof(AboTicket.AboTicketView), navigationParameter);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Anzeigen des Tickets", ex);
        }
    }

    /// <summary>
    /// Sends the cancellation request for the contract at the date in SelectedDate and reacts to
    /// the result status. The request is built before the account check, so SelectedDate must
    /// already hold a value or Value throws.
    /// </summary>
    private async Task KuendigeVertrag()
    {
        var account = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

        var kuendigeVertragRequest = new Dralelin.Maas.Service.Abo.Vertrag.KuendigeVertragRequest
        {
            VertragNummer = this.AboVertragAnzeige.VertragId,
            KuendigungsDatum = SelectedDate.Value.AtLastDay().AtLastSecond().ToUniversalTime().ToTimestamp(),
        };

        // With no stored account nothing is sent and the user sees no message.
        if (account != null && kuendigeVertragRequest != null)
        {
            try
            {
                IsBusy = true;

                Log.Info("Vertrag " + this.AboVertragAnzeige.VertragId + " wird gekündigt.");

                var response = await vertragVerwaltungGrpcService.KuendigeVertragAsync(kuendigeVertragRequest, account);

                // Every status ends with navigating back; only Erfolgreich changes local state.
                // Any status not listed falls to default and is shown like UnerwarteterFehler.
                switch (response.Result)
                {
                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.Erfolgreich:
                        // Removes all ticket data stored on the device, then announces the account
                        // change and a contract refresh so other screens reload.
                        this.ticketRepository.DeleteAllDataFromDevice();
                        WeakReferenceMessenger.Default.Send(new Prinevik.Mobile.Messages.CurrentAccountChangedMessage(account));
                        WeakReferenceMessenger.Default.Send(new Prinevik.Mobile.Messages.VertraegeToRefreshMessage(true));

                        var popup = new CustomControls.Popups.CustomPopup.PopupView(new Prinevik.Mobile.CustomControls.Popups.CustomPopup.PopupViewModel
                        {
                            PopupTitel = "Vertrag wurde gekündigt",
                            Message = "Der Vertrag wurde gekündigt und ist nicht mehr gültig.",
                            ImageSource = "popup_done_symbol",
                            TitelColor = Color.FromArgb("009647"),
                        });

                        // Awaiting the popup keeps the page in place until the user closes it, and
                        // only then navigates back.
                        await Shell.Current.CurrentPage.ShowPopupAsync(popup);
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.KuendigungFehlgeschlagen:
                        await alertService.DisplayPopup("Kündigung fehlgeschlagen", "Die Kündigung ist fehlgeschlagen, bitte wenden Sie sich an unseren Kundenservice.");
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.VertragNichtVorhanden:
                        await alertService.DisplayPopup("Kein Vertrag vorhanden", "Der Vertrag, der gekündigt werden soll, ist nicht vorhanden.");
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.NichtBerechtigtFuerVertrag:
                        await alertService.DisplayPopup("Keine Berechtigung", "Sie haben keine Berechtigung, den Vertrag zu kündigen.");
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.KuendigungRueckwirkendNichtMoeglich:
                        await alertService.DisplayPopup("Kündigung rückwirkend", "Eine rückwirkende Kündigung ist nicht möglich.");
                        await Shell.Current.GoToAsync("..");

                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.KuendigungsDatumZuFrueh:
                        await alertService.DisplayPopup("Kündigungsdatum zu früh", "Zu diesem Zeitpunkt kann der Vertrag noch nicht gekündigt werden.");
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.KuendigungsDatumAmFalschenMonatstag:
                        await alertService.DisplayPopup("Kündigungsdatum am falschen Monatstag", "Zu diesem Tag kann nicht gekündigt werden. Wenden Sie sich an unseren Kundenservice.");
                        await Shell.Current.GoToAsync("..");
                        break;

                    case Dralelin.Maas.Service.Abo.Vertrag.KuendigungResultStatus.UnerwarteterFehler:
                        await alertService.DisplayPopup("Unerwarteter Fehler", "Bitte wenden Sie sich an unseren Kundenservice.");
                        await Shell.Current.GoToAsync("..");
                        break;
                    default:
                        await alertService.DisplayPopup("Unerwarteter Fehler", "Bitte wenden Sie sich an unseren Kundenservice.");
                        await Shell.Current.GoToAsync("..");
                        break;
                }                    
            }
            catch (Exception ex)
            {
                // Exceptions from the call or from the result handling land here: the user gets a
                // retry popup and the page stays open, unlike the status cases, which navigate
                // back.
                var popup = new CustomControls.Popups.CustomPopup.PopupView(new Prinevik.Mobile.CustomControls.Popups.CustomPopup.PopupViewModel
                {
                    PopupTitel = "Kündigung fehlgeschlagen",
                    Message = "Bitte versuchen Sie es erneut und prüfen Sie Ihre Internetverbindung.",
                });

                await Shell.Current.CurrentPage.ShowPopupAsync(popup);

                Log.Error("Fehler beim Kündigen des Vertrags", ex);                
            }
            finally
            {
                IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Opens the date popup bounded by MinDatum and MaxDatum with MinDatum preselected; the call is
    /// not awaited, and confirming in the popup runs CancelSubscriptionCommand.
    /// </summary>
    [RelayCommand]
    private void AboKuendigen()
    {
        var popup = new AboKuendigenPopup
        {
            MaxDate = MaxDatum,
            MinDate = MinDatum,
            SelectedDate = MinDatum,
            CancelSubscriptionCommand = CancelSubscriptionCommand,
        };

        Shell.Current.CurrentPage.ShowPopup(popup);
    }

    /// <summary>
    /// A null date does nothing; otherwise the date is stored first, because KuendigeVertrag reads
    /// it from SelectedDate rather than from a parameter.
    /// </summary>
    private async Task HandleCancellation(DateTime? selectedDate)
    {
        if (selectedDate.HasValue)
        {
            this.SelectedDate = selectedDate.Value;

            await KuendigeVertrag();
        }
    }
}
