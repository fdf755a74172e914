using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.CustomControls.TabBar.Domain;

namespace Prinevik.Mobile.CustomControls.TabBar.Views
{
    /// <summary>
    /// The tab bar under the shell's pages: one icon with its title per tab. A tap on a tab, or a
    /// TabBarNavigationChangedMessage, selects that tab's page and reports it by CurrentPageSelectionChanged.
    /// </summary>
    public partial class TabBarView : ContentView
    {
        public ObservableCollection<TabItem> Tabs { get; set; }

        public Thickness TabsPadding
        {
            get => tabsGrid.Padding;
            set => tabsGrid.Padding = value;
        }

        public event EventHandler<TabBarEventArgs> CurrentPageSelectionChanged;

        public TabBarView()
        {
            InitializeComponent();
            WeakReferenceMessenger.Default.Register<TabBarView, TabBarNavigationChangedMessage>(this, (view, message) => view.SelectPage(message.Value));
        }

        /// <summary>
        /// Builds one column per entry of Tabs; the first tab is shown as selected, as the shell starts on it.
        /// </summary>
        public void InitializeTabs()
        {
            tabsGrid.Children.Clear();
            tabsGrid.ColumnDefinitions.Clear();
            foreach (var tab in Tabs)
            {
                var tabView = new VerticalStackLayout
                {
                    Padding = new Thickness(0, 8),
                    Children =
                    {
                        new TabBarIconView { Source = tab.Icon, Page = tab.Page },
                        new Label { Text = tab.Title, FontSize = 12, TextColor = Colors.White, HorizontalOptions = LayoutOptions.Center }
                    }
                };
                tabView.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectPage(tab.Page)) });
                tabsGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
                tabsGrid.Add(tabView, tabsGrid.ColumnDefinitions.Count - 1);
            }

            ShowSelection(Tabs.FirstOrDefault()?.Page);
        }

        private void SelectPage(IPageType page)
        {
            ShowSelection(page);
            CurrentPageSelectionChanged?.Invoke(this, new TabBarEventArgs(page));
        }

        private void ShowSelection(IPageType page)
        {
            foreach (VerticalStackLayout tabView in tabsGrid.Children)
            {
                tabView.Opacity = ((TabBarIconView)tabView.Children[0]).Page == page ? 1 : 0.6;
            }
        }
    }
}
