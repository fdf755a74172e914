// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): the list controls, built on MAUI's
// CollectionView and CarouselView.
namespace Telerik.Maui.Controls
{
    public class RadCollectionView : CollectionView
    {
        /// <summary>
        /// Items show through the ItemTemplate; the item container has no style of its own here.
        /// </summary>
        public Style ItemViewStyle { get; set; }
    }

    public class RadSlideView : CarouselView
    {
    }
}

namespace Telerik.Maui.Controls.Compatibility.DataControls
{
    using Telerik.Maui.Controls.Compatibility.DataControls.ListView;

    /// <summary>
    /// A collection view whose header and footer templates show the list's own BindingContext.
    /// </summary>
    public class RadListView : CollectionView
    {
        public event EventHandler RefreshRequested;

        /// <summary>
        /// A collection view has no pull gesture of its own, so RefreshRequested is not raised here.
        /// </summary>
        public bool IsPullToRefreshEnabled { get; set; }

        public ListViewItemStyle ItemStyle { get; set; }

        public ListViewItemStyle SelectedItemStyle { get; set; }

        public ListViewItemStyle PressedItemStyle { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Header = HeaderTemplate == null ? null : BindingContext;
            Footer = FooterTemplate == null ? null : BindingContext;
        }
    }
}

namespace Telerik.Maui.Controls.Compatibility.DataControls.ListView
{
    public class ListViewItemStyle
    {
        public Color BorderColor { get; set; }

        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// An item template's root: it shows its View.
    /// </summary>
    public class ListViewTemplateCell : ContentView
    {
        public View View
        {
            get => Content;
            set => Content = value;
        }
    }
}
