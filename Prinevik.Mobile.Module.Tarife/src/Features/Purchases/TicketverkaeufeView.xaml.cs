/*
 * Loads the XAML view and binds it to the view model its constructor receives.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public partial class TicketverkaeufeView : ViewBase
{
    public TicketverkaeufeView(TicketverkaeufeViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model.
        BindingContext = viewModel;
    }
}
