// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): RadTabView and its parts, built from
// MAUI's layouts, labels and tap gestures.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Telerik.Maui.Controls;

/// <summary>
/// A row of headers, one per visible item, above the selected item. ItemsSource makes one item per data item
/// from the ItemTemplate, with the data item as its BindingContext.
/// </summary>
public class RadTabView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadTabView), propertyChanged: (b, o, n) => ((RadTabView)b).OnItemsSourceChanged(o, n));

    private readonly TabViewHeader header = new();
    private readonly ContentView body = new();
    private DataTemplate itemTemplate;
    private Style headerItemStyle;
    private TabViewItem selectedItem;

    public RadTabView()
    {
        Grid.SetRow(body, 1);
        Content = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }, Children = { header, body } };
        Items.CollectionChanged += (s, e) => ShowHeaders();
    }

    public event EventHandler SelectionChanged;

    public ObservableCollection<TabViewItem> Items { get; } = new();

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public DataTemplate ItemTemplate
    {
        get => itemTemplate;
        set { itemTemplate = value; CreateItems(); }
    }

    public Style HeaderStyle
    {
        get => header.Style;
        set => header.Style = value;
    }

    public Style HeaderItemStyle
    {
        get => headerItemStyle;
        set { headerItemStyle = value; ShowHeaders(); }
    }

    public TabViewItem SelectedItem
    {
        get => selectedItem;
        set
        {
            if (selectedItem == value)
            {
                return;
            }

            selectedItem = value;
            body.Content = value;
            ShowSelection();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void OnItemsSourceChanged(object oldValue, object newValue)
    {
        if (oldValue is INotifyCollectionChanged oldCollection)
        {
            oldCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
        }

        if (newValue is INotifyCollectionChanged newCollection)
        {
            newCollection.CollectionChanged += OnItemsSourceCollectionChanged;
        }

        CreateItems();
    }

    private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => CreateItems();

    private void CreateItems()
    {
        Items.Clear();
        if (ItemsSource == null || ItemTemplate == null)
        {
            return;
        }

        foreach (var item in ItemsSource)
        {
            var tab = (TabViewItem)ItemTemplate.CreateContent();
            tab.BindingContext = item;
            Items.Add(tab);
        }
    }

    private void ShowHeaders()
    {
        header.Row.Children.Clear();
        foreach (var tab in Items)
        {
            var headerItem = new TabViewHeaderItem(tab) { Style = HeaderItemStyle };
            headerItem.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedItem = tab) });
            header.Row.Children.Add(headerItem);
        }

        if (SelectedItem == null || !Items.Contains(SelectedItem))
        {
            SelectedItem = Items.FirstOrDefault(tab => tab.IsVisible);
        }
        else
        {
            ShowSelection();
        }
    }

    private void ShowSelection()
    {
        foreach (TabViewHeaderItem headerItem in header.Row.Children)
        {
            VisualStateManager.GoToState(headerItem, headerItem.Tab == SelectedItem ? "Selected" : "Normal");
        }
    }
}

/// <summary>
/// One tab: its header text and image, and the Content shown while it is selected.
/// </summary>
public class TabViewItem : ContentView
{
    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(TabViewItem));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(TabViewItem));

    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }
}

/// <summary>
/// A part of the tab view with a line in its BorderColor at the bottom.
/// </summary>
public class TabViewContentBase : ContentView
{
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TabViewContentBase));

    public Color BorderColor
    {
        get => (Color)GetValue(BorderColorProperty);
        set => SetValue(BorderColorProperty, value);
    }

    internal BoxView CreateBorderLine()
    {
        var line = new BoxView { HeightRequest = 2 };
        line.SetBinding(BoxView.ColorProperty, new Binding(nameof(BorderColor), source: this));
        return line;
    }
}

/// <summary>
/// The row of header items.
/// </summary>
public class TabViewHeader : TabViewContentBase
{
    internal readonly HorizontalStackLayout Row = new();

    internal TabViewHeader()
    {
        Content = new VerticalStackLayout { new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = Row }, CreateBorderLine() };
    }
}

/// <summary>
/// The header of one tab; it is visible while its tab is, and goes to the visual state Selected while its tab
/// is selected.
/// </summary>
public class TabViewHeaderItem : TabViewContentBase
{
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TabViewHeaderItem));
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TabViewHeaderItem), 14d);
    public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(TabViewHeaderItem));

    internal readonly TabViewItem Tab;

    internal TabViewHeaderItem(TabViewItem tab)
    {
        Tab = tab;
        var image = new Image();
        image.SetBinding(Image.SourceProperty, new Binding(nameof(TabViewItem.ImageSource), source: tab));
        var label = new Label();
        label.SetBinding(Label.TextProperty, new Binding(nameof(TabViewItem.HeaderText), source: tab));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
        label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
        SetBinding(IsVisibleProperty, new Binding(nameof(IsVisible), source: tab));
        Content = new VerticalStackLayout { new HorizontalStackLayout { image, label }, CreateBorderLine() };
    }

    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    public double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    public FontAttributes FontAttributes
    {
        get => (FontAttributes)GetValue(FontAttributesProperty);
        set => SetValue(FontAttributesProperty, value);
    }
}
