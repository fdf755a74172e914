/*
 * Builds the XAML layout, handing the injected view model to the base class and binding context.
 */
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Features.Favoriten;

public partial class FavoritenProfilView : ViewBase
{
    public FavoritenProfilView(FavoritenProfilViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
