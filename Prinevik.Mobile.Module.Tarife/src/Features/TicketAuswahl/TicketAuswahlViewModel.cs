/*
 * Takes ticket search parameters from navigation query attributes and passes them to a nested
 * TicketSelectionViewModel, which does the selection work. ApplyQueryAttributes stores the values
 * on this model, and Init then copies them onto the nested model and awaits its Init. The query
 * therefore has to be applied before Init for the values to reach the nested model. A command
 * opens the shopping cart view while IsBusy is set.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Tarife.Services;
using Prinevik.Mobile.Services.Location.Domain;
using Location = Prinevik.Mobile.Services.Location.Domain.Location;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

public partial class TicketAuswahlViewModel : ValidatorViewModelBase, IQueryAttributable
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketAuswahlViewModel));

    [ObservableProperty]
    private string? cartBadgeCount;

    [ObservableProperty]
    private TicketSelectionViewModel? ticketSelectionViewModel;

    [ObservableProperty]
    private string? preisstufe;

    private readonly ITarifdatenRepository tarifdatenRepository;

    public DateTime ValidFrom { get; set; }

    public Location? SelectedStart { get; set; }

    public Location? SelectedDestination { get; set; }

    public List<uint>? ViaTarigebietNummern { get; set; }

    public TicketAuswahlViewModel(ITarifdatenRepository tarifdatenRepository)
    {
        // The nested model receives the injected repository directly.
        TicketSelectionViewModel = new(tarifdatenRepository);

        CartBadgeCount = Domain.WarenkorbQueue.ItemCount.ToString();
    }

    public override async Task Init()
    {
        // The null-forgiving operator relies on the constructor always assigning this property.
        TicketSelectionViewModel!.Preisstufe = Preisstufe;
        TicketSelectionViewModel.SelectedStart = SelectedStart;
        TicketSelectionViewModel.SelectedDestination = SelectedDestination;
        TicketSelectionViewModel.ValidFrom = ValidFrom;
        TicketSelectionViewModel.ViaTarigebietNummern = ViaTarigebietNummern;

        await TicketSelectionViewModel.Init();
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // An empty query leaves every value unchanged, while a non-empty one is read through the
        // indexer for all five keys with no presence check.
        if (query.Count > 0)
        {
            Preisstufe = query["Preisstufe"] as string;
            SelectedStart = query["SelectedStart"] as Location;
            SelectedDestination = query["SelectedDestination"] as Location;
            // A missing or non-DateTime value falls back to the current local time.
            ValidFrom = query["ValidFrom"] as DateTime? ?? DateTime.Now;

            ViaTarigebietNummern = query["ViaTarigebietNummern"] as List<uint>;

            // Most of these members are plain auto-properties that raise no change notification
            // themselves, so these calls announce them to bindings.
            OnPropertyChanged(nameof(Preisstufe));
            OnPropertyChanged(nameof(SelectedStart));
            OnPropertyChanged(nameof(SelectedDestination));
            OnPropertyChanged(nameof(ValidFrom));
            OnPropertyChanged(nameof(ViaTarigebietNummern));
        }
    }

    [RelayCommand]
    private async Task OpenShoppingCart()
    {
        try
        {
            IsBusy = true;

            await Shell.Current.GoToAsync("WarenkorbUebersichtView");
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Öffnen des Warenkorbs.", ex);
        }
        finally
        {
            // Runs even when navigation throws, so the busy flag is always cleared.
            IsBusy = false;
        }
    }
}
