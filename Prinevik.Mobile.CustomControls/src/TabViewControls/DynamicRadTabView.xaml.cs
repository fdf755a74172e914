/*
 * Builds a tab view page whose bindings resolve against the supplied view model, also passed to
 * the base class.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.CustomControls.TabViewControls;
public partial class DynamicRadTabView : ViewBase
{
    public DynamicRadTabView(DynamicRadTabViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
