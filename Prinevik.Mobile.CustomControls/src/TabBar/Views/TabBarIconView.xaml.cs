/*
 * A content view that exposes an icon source string and an IPageType page as one-way bindable
 * properties, and uses itself as its binding context so its XAML can bind to those two values.
 */
using Prinevik.Mobile.CustomControls.TabBar.Domain;

namespace Prinevik.Mobile.CustomControls.TabBar.Views
{
    public partial class TabBarIconView : ContentView
    {
        /// <summary>
        /// Backing store for Source; it defaults to null until a binding or setter supplies a
        /// value.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            nameof(Source),
            typeof(string),
            typeof(TabBarIconView),
            default(string),
            BindingMode.OneWay);

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public static readonly BindableProperty PageProperty = BindableProperty.Create(
            nameof(Page),
            typeof(IPageType),
            typeof(TabBarIconView),
            default(IPageType),
            BindingMode.OneWay);

        public IPageType Page
        {
            get => (IPageType)GetValue(PageProperty);
            set => SetValue(PageProperty, value);
        }

        public TabBarIconView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so XAML bindings without an explicit source resolve
            // against this control's own Source and Page.
            BindingContext = this;
        }
    }
}
