/*
 * The constructor hands the injected view model to ViewBase and sets it as the binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

public partial class AboVertragVerwaltungView : ViewBase
{
    public AboVertragVerwaltungView(AboVertragVerwaltungViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
