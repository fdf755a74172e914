/*
 * The injected view model is passed to ViewBase and also set as the page's binding context.
 */
using Prinevik.Mobile.Base;

namespace MobileAboGARLEVAN;

public partial class TicketsView : ViewBase
{
    public TicketsView(TicketsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
