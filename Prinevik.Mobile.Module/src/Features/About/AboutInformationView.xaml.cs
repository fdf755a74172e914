namespace Prinevik.Mobile.Module.Features.About;

/// <summary>
/// The licences of the libraries the app ships with ("Lizenzen" in the profile).
/// </summary>
public partial class AboutInformationView : ContentPage
{
    public AboutInformationView()
    {
        InitializeComponent();
    }
}
