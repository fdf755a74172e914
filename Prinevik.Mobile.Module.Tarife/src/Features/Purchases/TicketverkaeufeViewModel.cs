/*
 * Backs a paged list of an account's purchases, grouped by month of purchase date. On appearing it
 * reads the stored account, fetches all of its purchases once into PurchasesUngrouped, and shows
 * the newest 20. Each RemainingItems call grows the visible count by 20, drawing from either the
 * full list or the ticket-type filtered copy. Purchases is rebuilt from scratch on every step, and
 * counterItems2Load is the shared count of shown items, which a filter change resets to zero.
 * Selecting a purchase navigates to its detail view together with the account.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Microsoft.Extensions.Localization;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Payment;
using Prinevik.Mobile.Services.Receipt;
using Prinevik.Mobile.Services.Receipt.Domain;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public partial class TicketverkaeufeViewModel : ViewModelBase
{
    private const int InitItems2Load = 20;

    private const int IncrementItems2Load = 20;

    [ObservableProperty]
    private Purchase selectedPurchase;

    [ObservableProperty]
    private string filterPurchase;

    private readonly IDataProvider dataProvider;

    private readonly IReceiptService receiptService;

    private static readonly ILog Log = LogManager.GetLog(typeof(TicketverkaeufeViewModel));
    
    [ObservableProperty]
    public ObservableCollection<PurchasesGroup> purchases = new ObservableCollection<PurchasesGroup>();

    [ObservableProperty]
    private ObservableCollection<Purchase> purchasesUngrouped = new ObservableCollection<Purchase>();

    [ObservableProperty]
    private ObservableCollection<Purchase> purchasesFilteredUngrouped = new ObservableCollection<Purchase>();

    private int counterItems2Load = 0;

    /// <summary>
    /// Set after each fetch. RemainingItems does nothing until 10 seconds after this time.
    /// </summary>
    private DateTime LastPurchaseUpdate;

    private Account account;

    public TicketverkaeufeViewModel(IDataProvider dataProvider, IReceiptService receiptService)
    {
        Assert.NotNull(dataProvider, "dataProvider");
        Assert.NotNull(receiptService, "receiptService");

        this.dataProvider = dataProvider;

        this.receiptService = receiptService;
    }

    public override async Task LoadOnAppearing()
    {
        try
        {
            // Cleared first, so a missing account or an empty result leaves an empty list rather
            // than the previous one.
            PurchasesUngrouped.Clear();

            account = await dataProvider.GetStoredData<Account>();

            await LoadPurchases();

            await ShowMorePurchases(InitItems2Load, PurchasesUngrouped);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Laden der Bestellungen", ex);

            // LoadPurchases may have set IsBusy before the exception, so it is reset here.
            IsBusy = false;
        }
    }

    private async Task LoadPurchases()
    {
        if (account != null)
        {
            IsBusy = true;  
            // Offset 0 with int.MaxValue asks for every purchase in one call, so all later paging
            // happens in memory.
            List<Purchase> result = await receiptService.GetPurchases(account, 0, int.MaxValue);
            LastPurchaseUpdate = DateTime.UtcNow;
            if (result.IsNullOrEmpty())
            {
                IsBusy = false;
                return;
            }
            PurchasesUngrouped = result.ToObservableCollection();
            IsBusy = false;
        }
    }

    /// <summary>
    /// Example: with 45 purchases and the counter at 40, adding 20 gives 60, which is not below 45,
    /// so the counter becomes 45. With the counter at 0 it becomes 20.
    /// </summary>
    private Task ShowMorePurchases(int incrementItems2Load, IEnumerable<Purchase> purchases)
    {
        counterItems2Load = purchases.Count() > (counterItems2Load + incrementItems2Load)
            ? counterItems2Load + incrementItems2Load
            : purchases.Count();
        // Sorting newest first before Take keeps the most recent purchases on screen. GroupBy
        // keeps the order of first appearance, so the newest month comes first. Keys use the
        // current culture's month name and year.
        Purchases = purchases.OrderByDescending((Purchase p) => p.Kaufdatum).Take(counterItems2Load)
              .GroupBy((Purchase p) => p.Kaufdatum.ToString("MMMM yyyy", CultureInfo.CurrentCulture)).Select((IGrouping<string, Purchase> g) => new PurchasesGroup(g.Key, g.ToList()))
              .ToObservableCollection();
        return Task.CompletedTask;
    }


    [RelayCommand]
    private async Task RemainingItems()
    {
        try
        {
            // This is the 10-second guard against loading more right after a fetch.
            if (LastPurchaseUpdate.AddSeconds(10) < DateTime.UtcNow)
            {
                IsBusy = true;
                // The source must match the one OnFilterPurchaseChanged last paged, or the counter
                // would apply to the wrong list.
                if (FilterPurchase.IsNullOrEmpty())
                {
                    await ShowMorePurchases(IncrementItems2Load, PurchasesUngrouped);
                }
                else
                {
                    await ShowMorePurchases(IncrementItems2Load, PurchasesFilteredUngrouped);
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim laden weiterer Bestellungen", ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    async partial void OnSelectedPurchaseChanged(Purchase oldValue, Purchase newValue)
    {
        try
        {
            IsBusy = true;

            // The detail view receives these two keys, "Account" and "Ticket".
            var navigationParameter = new Dictionary<string, object>()
            {
                { "Account", account },                
                { "Ticket", newValue},
            };

            await Shell.Current.GoToAsync("PurchasesDetailView", navigationParameter);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Navigieren zum PurchaseDetailView.", ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    async partial void OnFilterPurchaseChanged(string oldValue, string newValue)
    {
        try
        {
            // Resetting the counter makes the new source start again at its first 20 items.
            counterItems2Load = 0;

            Purchases.Clear();
            PurchasesFilteredUngrouped.Clear();

            if (newValue.IsNullOrEmpty())
            {
                await ShowMorePurchases(IncrementItems2Load, PurchasesUngrouped);
                return;
            }
            // Keeps only purchases whose TicketTyp equals the filter text exactly.
            PurchasesFilteredUngrouped = PurchasesUngrouped.Where((Purchase w) => w.TicketTyp.Equals(newValue)).ToObservableCollection();
            await ShowMorePurchases(IncrementItems2Load, PurchasesFilteredUngrouped);
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim filtern der Bestellungen", ex);
        }
    }
}
