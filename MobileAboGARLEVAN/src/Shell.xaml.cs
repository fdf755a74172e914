/*
 * Hosts the app's tabbed shell and builds its tabs from a view model. In its constructor,
 * AppShellViewModel registers a TabItem for each visible page type and turns each one into a Shell
 * Tab whose page the resolver creates on demand. AppShell adds those Tabs to its tab bar and gives
 * the TabItems to the tab bar view. Once loaded, it keeps the page margin and tab padding in step
 * with the window's safe area. Tab selections go back to the view model, which navigates to the
 * chosen route.
 */
using CommunityToolkit.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using MobileAboGARLEVAN.Models;
using MobileAboGARLEVAN.Services;
using Plugin.Maui.ScreenSecurity;
using Prinevik;
using Prinevik.Mobile;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls;
using Prinevik.Mobile.CustomControls.TabBar.Domain;
using Prinevik.Mobile.CustomControls.TabBar.Services;
using Prinevik.Mobile.CustomControls.TabBar.Views;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Hardware;
using Prinevik.Mobile.Module;
using Prinevik.Mobile.Module.Abo;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Module.Login;
using Prinevik.Mobile.Module.Login.Domain;
using Prinevik.Mobile.Module.Tickets.Services;
using Prinevik.Mobile.Services.MaaS;
using Prinevik.Mobile.Services.Repositories;
using Prinevik.Mobile.Services.Rpc;
using Prinevik.Mobile.Services.Updater;
using Prinevik.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.PortableExecutable;

using SimpleToolkit.Core;
using SimpleToolkit.SimpleShell;
using System.Runtime;
using Briraria.Diagnostics;

namespace MobileAboGARLEVAN
{
    public partial class AppShell : SimpleShell
    {
        private AppShellViewModel viewModel;

        public AppShell()
        {
            InitializeComponent();

            // The view model comes from the app's service provider, not from a constructor
            // parameter. By the time it is returned, its constructor has already filled Tabs and
            // TabItems, which the next call reads.
            BindingContext = viewModel = Microsoft.Maui.IPlatformApplication.Current.Services.GetService<AppShellViewModel>();

            AddTabsFromViewModel();
            // The safe-area subscription waits for Loaded, when the shell belongs to a window and
            // Window can be used.
            Loaded += AppShell_Loaded;
        }

        private void AppShell_Loaded(object sender, EventArgs e)
        {
            if (sender is AppShell shell)
            {
                // Event abonnieren für Änderungen der Sicherheitsbereiche
                shell.Window.SubscribeToSafeAreaChanges(safeArea =>
                {
                    // Passt den Margin dynamisch an die Sicherheitsbereiche an
                    shell.pageContainer.Margin = safeArea;
                    // The page container takes the full safe area, while the tabs get the left,
                    // right and bottom insets but no top inset.
                    shell.tabBarView.TabsPadding = new Thickness(safeArea.Left, 0, safeArea.Right, safeArea.Bottom);
                });
            }
        }

        private void AddTabsFromViewModel()
        {
            foreach (var tab in viewModel.Tabs)
            {
                this.tabBar.Items.Add(tab);
            }

            // The view model's TabItems collection is assigned before InitializeTabs runs, so
            // initialisation works on those items.
            tabBarView.Tabs = viewModel.TabItems;
            tabBarView.InitializeTabs();
        }

        private void TabBarViewCurrentPageChanged(object sender, TabBarEventArgs e)
        {
            // e.CurrentPage is the page type of the selected tab; the view model handles the
            // navigation.
            viewModel.OnTabPageChanged(e.CurrentPage);
        }
    }

    public class AppShellViewModel : ValidatorViewModelBase, ISimpleShellService
    {
        private readonly IPageResolver pageResolver;

        public ObservableCollection<TabItem> TabItems { get; } = new ObservableCollection<TabItem>();
        public ObservableCollection<Tab> Tabs { get; } = new ObservableCollection<Tab>();

        public AppShellViewModel(IPageResolver pageResolver)
        {
            Assert.NotNull(pageResolver, nameof(pageResolver));

            this.pageResolver = pageResolver;
            InitializeTabs();
        }

        public void AddTabToShell(TabItem tabItem)
        {
            var newTab = new Tab
            {
                Title = tabItem.Title,
                Icon = tabItem.Icon,
                Route = tabItem.Route,
            };

            newTab.Items.Add(
                new ShellContent
                {
                    ContentTemplate = new DataTemplate(() => pageResolver.ResolvePage(tabItem.Page))
                }
            );

            this.Tabs.Add(newTab);
        }

        private static readonly ILog Log = LogManager.GetLog(typeof(AppShellViewModel));

        /// <summary>
        /// Exceptions are logged and swallowed, so if a registration throws, only the tabs added
        /// before it remain and the shell still starts.
        /// </summary>
        public void InitializeTabs()
        {
            try
            {
                // All three calls pass true, so three tab items are created in this order:
                // Tickets, Vertrag, Profil.
                RegisterTab(Models.PageType.Tickets, "tickets_icon", true);
                RegisterTab(Models.PageType.Vertrag, "vertragsverwaltung_icon", true);
                RegisterTab(Models.PageType.Profil, "profile_icon", true);

                foreach (TabItem tab in this.TabItems)
                {
                    AddTabToShell(tab);
                }
            }
            catch (InvalidOperationException ex)
            {
                Log.Error(" Fehler beim Initialisieren der Tabs", ex); // Logge die Exception, inkl. Stack Trace
            }
            catch (System.Exception ex)
            {
                Log.Error("Fehler beim Initialisieren der Tabs", ex); // Logge alle anderen Exceptions
            }
        }

        public void RegisterTab(IPageType pageType, string icon, bool isVisible)
        {
            // When isVisible is false the page type is skipped, so it gets neither a tab item nor
            // a shell tab.
            if (isVisible)
            {
                this.TabItems.Add(
                    new TabItem
                    {
                        Page = pageType,
                        Title = pageType.Title,
                        Icon = icon,
                        Route = pageType.Route,
                    }
                );
            }
        }

        public async void OnTabPageChanged(IPageType pageType)
        {
            // The "///" prefix makes the route absolute in Shell navigation, so a route r becomes
            // "///r". Because the method is async void, the caller does not wait for navigation to
            // finish.
            await Shell.Current.GoToAsync("///" + pageType.Route);
        }
    }
}
