using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Core.DynamicDataform;

/// <summary>
/// Page of a tabbed dynamic form; a subclass only hands over its step view model.
/// </summary>
public partial class DynmicGroupMainPage : ViewBase
{
    public DynmicGroupMainPage(GroupDynamicDataFormPropertyViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        groupDynamicDataFormView.CrateDynamicGroupViews(viewModel);
    }
}
