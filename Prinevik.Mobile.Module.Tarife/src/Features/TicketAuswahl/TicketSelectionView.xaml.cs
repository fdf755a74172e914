/*
 * Code-behind for a ContentView whose constructor builds its content from the XAML markup.
 */
namespace Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;

public partial class TicketSelectionView : ContentView
{
    public TicketSelectionView()
    {
        InitializeComponent();
    }
}
