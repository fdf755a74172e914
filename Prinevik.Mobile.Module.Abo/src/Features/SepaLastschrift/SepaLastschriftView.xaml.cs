/*
 * The injected view model is passed to the ViewBase constructor and also used as the binding
 * context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.SepaLastschrift;

public partial class SepaLastschriftView : ViewBase
{
    public SepaLastschriftView(SepaLastschriftViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
