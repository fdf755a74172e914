/*
 * Shows a searchable list: items whose display text contains the typed text, ignoring case, are
 * copied into FilteredItems. Each text change clears FilteredItems; once the text reaches three
 * characters and stays unchanged for one second, the list is refilled from Items through
 * GetDisplayMember. Picking an item raises ItemSelected and closes the page, while a tap closes it
 * without a selection.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace Prinevik.Mobile.CustomControls.AutoComplete.Views
{
    public partial class AutoCompleteSearchPage : ContentPage
    {
        public ObservableCollection<object> Items { get; set; }
        public ObservableCollection<object> FilteredItems { get; set; }
        public string DisplayMemberPath { get; set; }
        public string Placeholder { get; set; }

        public event EventHandler<object> ItemSelected;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public AutoCompleteSearchPage(
            IList items,
            string displayMemberPath = null,
            string placeholder = null)
        {

            InitializeComponent();
            Loaded += OnAutoCompleteSearchPageLoaded;
            // A null list becomes an empty collection.
            Items = items != null ? new ObservableCollection<object>(items.Cast<object>()) : new ObservableCollection<object>();
            FilteredItems = new ObservableCollection<object>();
            DisplayMemberPath = displayMemberPath;
            Placeholder = placeholder;
            // The spinner side is a fifth of the screen width in device-independent units: 1080 px
            // at density 3 gives 360 × 0.2 = 72.
            activityIndicator.HeightRequest = Convert.ToInt32(Math.Round((DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density)*0.2));
            activityIndicator.WidthRequest = activityIndicator.HeightRequest;
            BindingContext = this;
        }

        private void OnAutoCompleteSearchPageLoaded(object sender, EventArgs e)
        {
            // The continuation runs on the UI context so the search bar can take focus.
            Task.Delay(200).ContinueWith((t) => { autoCompleteSearchBar.Focus();}, TaskScheduler.FromCurrentSynchronizationContext());            
        }

        private void FilterItems(string searchText)
        {
            activityIndicator.IsRunning = true;
            try
            {

                foreach (var item in Items)
                {
                    var displayMemberValue = GetDisplayMember(item);
                    if (displayMemberValue.Contains(searchText, StringComparison.OrdinalIgnoreCase))
                    {
                        FilteredItems.Add(item);
                    }
                }
            }
            finally
            {
                activityIndicator.IsRunning = false;
            }
        }

        private string GetDisplayMember(object item)
        {
            if (!string.IsNullOrEmpty(DisplayMemberPath))
            {
                // The value is read by exact property name from the item's runtime type. A missing
                // property or a null value yields an empty string, which never contains a search
                // of three or more characters.
                var property = item.GetType().GetProperty(DisplayMemberPath);
                return property?.GetValue(item)?.ToString() ?? string.Empty;
            }
            return item.ToString() ?? string.Empty;
        }

        private CancellationTokenSource? cts;
        private void OnSearchBarTextChanged(object sender, TextChangedEventArgs e)
        {
            cts?.Cancel();
            FilteredItems.Clear();
            // Shorter text leaves the list empty, so typing "ab" shows nothing.
            if (e.NewTextValue.Length >= 3)
            {
                cts?.Cancel();

                cts = new CancellationTokenSource();

                // A new keystroke cancels the pending delay, so only text held for a full second
                // is filtered. Typing "lon" then "lond" within a second filters once, for "lond".
                Task.Delay(1000, cts.Token).ContinueWith((t) =>
                {
                    if (!t.IsCanceled)
                    {
                        FilterItems(e.NewTextValue);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private void OnCollectionViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first selected item is reported.
            var selectedItem = e.CurrentSelection.FirstOrDefault();
            if (selectedItem != null)
            {
                ItemSelected?.Invoke(this, selectedItem);
                Navigation.PopAsync();
            }
        }
        private async void TapGestureRecognizerTapped(object sender, TappedEventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
