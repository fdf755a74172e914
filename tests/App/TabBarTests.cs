/*
 * Exercises the custom tab bar and its page factory without the phone host. The first test builds
 * a two-tab bar, then selects a page two ways: by running the second tab's tap command directly,
 * and by sending a navigation message through the process-wide messenger. Both routes must raise
 * CurrentPageSelectionChanged with the matching page type. The second test installs a service
 * provider as the current platform application, and PageFactory resolves both the view and its
 * view model from it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Services;
using Prinevik.Mobile.CustomControls.TabBar.Views;
using Xunit;

namespace Tests.App;

public class TabBarTests
{
    sealed class PageType(string title, string route) : IPageType
    {
        public string Title { get; } = title;
        public string Route { get; } = route;
    }

    sealed class ViewModel;

    sealed class View : ContentPage
    {
        public View(ViewModel viewModel) => BindingContext = viewModel;
    }

    sealed class PlatformApplication(IServiceProvider services) : IPlatformApplication
    {
        public IServiceProvider Services { get; } = services;
        public IApplication Application => null!;
    }

    [Fact]
    public void Selecting_a_tab_reports_its_page_type()
    {
        PageType tickets = new("Tickets", "tickets"), profil = new("Profil", "profil");
        var tabBar = new TabBarView { Tabs = new ObservableCollection<TabItem> { new() { Page = tickets, Title = "Tickets" }, new() { Page = profil, Title = "Profil" } } };
        tabBar.InitializeTabs();
        IPageType? selected = null;
        tabBar.CurrentPageSelectionChanged += (_, e) => selected = e.CurrentPage;

        // After InitializeTabs the test expects Content to be a Grid whose children follow the
        // Tabs order, so index 1 is the Profil tab. Its first gesture recognizer carries the tap
        // command.
        var profilTab = (Microsoft.Maui.Controls.View)((Grid)tabBar.Content).Children[1];
        ((TapGestureRecognizer)profilTab.GestureRecognizers[0]).Command.Execute(null);
        Assert.Same(profil, selected);

        WeakReferenceMessenger.Default.Send(new TabBarNavigationChangedMessage(tickets));
        Assert.Same(tickets, selected);
    }

    [Fact]
    public void The_page_factory_gives_the_page_bound_to_its_view_model()
    {
        var services = new ServiceCollection().AddSingleton<ViewModel>().AddTransient<View>().BuildServiceProvider();
        // IPlatformApplication.Current is process-wide, and it has to be set before CreatePage so
        // the factory finds these services.
        IPlatformApplication.Current = new PlatformApplication(services);

        var page = PageFactory.CreatePage<View, ViewModel>();

        Assert.IsType<View>(page);
        // ViewModel is registered as a singleton, so the page's BindingContext must be the very
        // instance the provider hands out.
        Assert.Same(services.GetRequiredService<ViewModel>(), page.BindingContext);
    }
}
