using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;

public partial class TicketVerkaufView : ViewBase
{
    /// <summary>
    /// Takes its view model by injection and passes it to the base view.
    /// </summary>
    public TicketVerkaufView(TicketVerkaufViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings resolve against this view model.
        BindingContext = viewModel;
        // TicketDataForm already exists by then, because InitializeComponent runs first.
        Loaded += (s, e) => TicketDataForm.ItemContent.BackgroundColor = Colors.Transparent;
    }
}
