/*
 * One tab of a grouped form: its header text and icon, a heading shown inside the tab, the view
 * model of its fields, and the view that GroupDynamicDataFormView builds for it.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain
{
    public sealed class DynamicGroupItem
    {
        public string HeadText { get; set; }

        public string ImageSource { get; set; }

        public string GroupHeaderText { get; set; }

        public required DynamicDataFormPropertyViewModel ViewModel { get; set; }

        public View View { get; set; }
    }
}
