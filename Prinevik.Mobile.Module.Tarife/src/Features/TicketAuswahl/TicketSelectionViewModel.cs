/*
 * Loads tariff products for a validity date and optional price level, arranges them into named
 * groups of two-product slides, and lets the user filter those groups by name. Init and
 * LoadOnAppearing both reset the filter to "Alle" and call LoadProducts. LoadProducts rebuilds
 * allGroupedData and the filter list, then calls ApplyFilter, which fills FilteredProductGroups
 * from allGroupedData. OpenTicketDetails uses Shell navigation to open one of three sale pages,
 * chosen by whether the product is a subscription and whether a price level is set. Each public
 * method catches exceptions and logs them instead of rethrowing.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Tarife.Services;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Prinevik.Mobile.Services.Location.Domain;
using Location = Prinevik.Mobile.Services.Location.Domain.Location;
using Prinevik.Mobile.Module.Tarife.Domain;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl
{
    public partial class TicketSelectionViewModel : ValidatorViewModelBase
    {
        /// <summary>
        /// The generated public properties raise change notifications, and the bound view relies on
        /// this because each load replaces these collections rather than editing them.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<string> productGroupFilters;   
        [ObservableProperty]
        private ObservableCollection<Grouping<string, ProductSlide>> filteredProductGroups;
        [ObservableProperty]
        private string selectedFilter;
        /// <summary>
        /// Holds the unfiltered result of the last load and stays null until the first load.
        /// ApplyFilter works only on this list, so filtering never queries the repository again.
        /// </summary>
        private List<Grouping<string, ProductSlide>> allGroupedData;

        public string Preisstufe { get; set; } 
        /// <summary>
        /// Decides two things: whether LoadProducts shows every product or only the cheapest one of
        /// each kind, and which sale page OpenTicketDetails opens for a non-subscription product.
        /// </summary>
        public bool HasPreisStufe => !Preisstufe.IsNullOrEmpty();
        public Location SelectedStart { get; set; }
        public Location SelectedDestination { get; set; }
        public List<uint> ViaTarigebietNummern { get; set; }
        public DateTime ValidFrom { get; set; } = DateTime.Now;
        private readonly ITarifdatenRepository tarifdatenRepository;
        /// <summary>
        /// Serves as the label shown first in the filter list and as the value that makes
        /// ApplyFilter skip filtering.
        /// </summary>
        private readonly string allFilter = "Alle";
        private static readonly ILog Log = LogManager.GetLog(typeof(TicketSelectionViewModel));

        public TicketSelectionViewModel(ITarifdatenRepository tarifdatenRepository)
        {
            Assert.NotNull(tarifdatenRepository, nameof(tarifdatenRepository));

            this.tarifdatenRepository = tarifdatenRepository;
        }

        public override async Task Init()
        {
            try
            {
                IsBusy = true;

                // The filter is reset before loading because LoadProducts ends by applying
                // SelectedFilter, so every load shows all groups.
                SelectedFilter = allFilter;

                await LoadProducts();
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Laden der Tarifdaten.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Repeats the Init steps so the list is rebuilt from the current ValidFrom and Preisstufe
        /// each time the page appears.
        /// </summary>
        public override async Task LoadOnAppearing()
        {
            try
            {
                IsBusy = true;

                SelectedFilter = allFilter;
                await LoadProducts();
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Laden der Tarifdaten.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadProducts()
        {
            try
            {
                // Products are split into non-subscription and subscription lists, which are
                // grouped differently further down.
                var products = tarifdatenRepository.GetProducts(ValidFrom, Preisstufe);
                IList<Produkt> filteredProducts = products.Where(p => p.IsAbo == false).ToList();
                IList<Produkt> aboFilteredProducts = products.Where(p => p.IsAbo == true).ToList();
                // Without a price level, each kind keeps only its cheapest product by PreisInCent.
                // Non-subscriptions are keyed by ProduktArtBezeichnung and subscriptions by
                // Bezeichnung. For example, prices of 250, 180 and 300 cents for one kind leave
                // only the 180 product, and on a tie the earlier product is kept.
                if (HasPreisStufe == false) {
                    filteredProducts = products.Where(p => p.IsAbo == false).GroupBy(p => p.ProduktArtBezeichnung).Select(g => g.OrderBy(p => p.PreisInCent).First()).ToList();
                    aboFilteredProducts = aboFilteredProducts.Where(p => p.IsAbo == true).GroupBy(p => p.Bezeichnung).Select(g => g.OrderBy(p => p.PreisInCent).First()).ToList();
                }

                allGroupedData = new();

                if (!filteredProducts.IsNullOrEmpty())
                {
                    // Non-subscription products form one group per ProduktGruppeBezeichnung.
                    // Within a group, index / 2 pairs products into slides, so five products at
                    // indices 0 to 4 give slides (0,1), (2,3) and (4), and the last slide's
                    // SecondProduct is null.
                    allGroupedData = filteredProducts
                                .GroupBy(p => p.ProduktGruppeBezeichnung)
                                .Select(g =>
                                {
                                    var groupedProducts = g
                                        .Select((product, index) => new { product, index })
                                        .GroupBy(x => x.index / 2)
                                        .Select(group => new ProductSlide
                                        {
                                            FirstProduct = group.ElementAtOrDefault(0)?.product,
                                            SecondProduct = group.ElementAtOrDefault(1)?.product
                                        }).ToList();

                                    return new Grouping<string, ProductSlide>(g.Key, groupedProducts);
                                })
                                .ToList();
                }

                if (!aboFilteredProducts.IsNullOrEmpty())
                {
                    allGroupedData ??= new();
                    // Subscriptions are grouped by product kind instead of by product group, so
                    // each kind becomes its own entry. The entry's key is the product group of its
                    // first product, or an empty string if that is missing, which means several
                    // entries can share one key.
                    allGroupedData.AddRange(aboFilteredProducts
                                .GroupBy(p => p.ProduktArtBezeichnung)
                                .Select(g =>
                                {
                                    // Erstelle die Gruppen (jede Gruppe enthält 2 Produkte oder ein einzelnes Produkt)
                                    var groupedProducts = g
                                        .Select((product, index) => new { product, index })
                                        .GroupBy(x => x.index / 2)
                                        .Select(group => new ProductSlide
                                        {
                                            FirstProduct = group.ElementAtOrDefault(0)?.product,
                                            SecondProduct = group.ElementAtOrDefault(1)?.product
                                        }).ToList();

                                    // Schlüssel ist die Produktgruppe des ersten Produkts
                                    var key = groupedProducts?.ElementAtOrDefault(0)?.FirstProduct?.ProduktGruppeBezeichnung ?? string.Empty;

                                    return new Grouping<string, ProductSlide>(key, groupedProducts);
                                }).ToList());
                }

                // "Alle" always comes first, and Distinct removes duplicate group names, which
                // occur when several subscription kinds share a group. allGroupedData is
                // reset at the start of every load.
                ProductGroupFilters = new ObservableCollection<string>(
                        allGroupedData
                            .Select(g => g.Key)
                            .Distinct()
                            .Prepend(allFilter).ToList()
                );

                // Applies the current filter again so the visible groups come from the data just
                // built.
                await ApplyFilter(SelectedFilter);
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Laden der Produkte.", ex);
            }
        }

        /// <summary>
        /// The toolkit generates an ApplyFilterCommand from this method, which the filter buttons
        /// can bind to.
        /// </summary>
        [RelayCommand]
        public async Task ApplyFilter(string filter)
        {
            try
            {
                IsBusy = true;

                SelectedFilter = filter;

                // For "Alle" the stored list itself is used. Otherwise every group whose key
                // matches exactly is kept, including several subscription groups that share one
                // key. A filter name with no match gives an empty result.
                var filteredData = await Task.Run<List<Grouping<string, ProductSlide>>>(() => {
                    return filter == allFilter
                                            ? allGroupedData
                                            : allGroupedData.Where(g => g.Key == filter).ToList();
                });


                // A new collection is assigned so the generated property raises a change
                // notification for the whole list.
                FilteredProductGroups = new ObservableCollection<Grouping<string, ProductSlide>>(filteredData);
            }
            catch (Exception ex)
            {
                Log.Error("Feher beim Filtern der Produkte.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Assumes produkt is not null, because produkt.IsAbo is read before any other check.
        /// </summary>
        [RelayCommand]
        public async Task OpenTicketDetails(Produkt produkt)
        {
            try
            {
                IsBusy = true;

                // A subscription goes to the subscription sale route whatever the price level, and
                // only the product is passed, under the key "SelectedProduct".
                if (produkt.IsAbo)
                {
                    var navigationParameter = new Dictionary<string, object> {
                                { "SelectedProduct", produkt }
                            };

                    await Shell.Current.GoToAsync("AboTicketVerkaufView", navigationParameter);
                }
                else
                {
                    // With a price level, the ticket sale page receives the product and the
                    // journey data: start, destination, validity time and via zones. Each key is
                    // taken by nameof from the target view model's properties, so renaming one of
                    // those properties changes the key here as well.
                    if (HasPreisStufe == true)
                    {
                        var navigationParameter = new Dictionary<string, object> {
                                { "Produkt", produkt },
                                { nameof(TicketVerkauf.TicketVerkaufViewModel.SelectedStart), SelectedStart },
                                { nameof(TicketVerkauf.TicketVerkaufViewModel.SelectedDestination), SelectedDestination },
                                { nameof(TicketVerkauf.TicketVerkaufViewModel.ValidFrom), ValidFrom },
                                { nameof(TicketVerkauf.TicketVerkaufViewModel.ViaTarigebietNummern), ViaTarigebietNummern}
                            };

                        await Shell.Current.GoToAsync(nameof(TicketVerkauf.TicketVerkaufView), navigationParameter);
                    }
                    else
                    {
                        // Without a price level, the manual sale page receives the product and a
                        // ProduktArt built from the product's kind name and id.
                        var navigationParameter = new Dictionary<string, object> {
                                { nameof(ManuellerTicketVerkauf.ManuellerTicketVerkaufViewModel.SelectedProduct), produkt }, 
                                {
                                    nameof(ManuellerTicketVerkauf.ManuellerTicketVerkaufViewModel.SelectedProductType),  new ProduktArt()
                                    {
                                        Bezeichnung = produkt.ProduktArtBezeichnung,
                                        Id = produkt.ProduktArtId
                                    } 
                                }
                            };

                        await Shell.Current.GoToAsync(nameof(ManuellerTicketVerkauf.ManuellerTicketVerkaufView), navigationParameter);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Öffnen der Ticketdetails.", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
