using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Features.Profil;

/// <summary>
/// The older profile page; its view model comes from the Profil module's feature token.
/// </summary>
public partial class ProfilView : ViewBase
{
    public ProfilView(IProfilViewModel viewModel)
        : base((ViewModelBase)viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
