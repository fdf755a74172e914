/*
 * Pads the bottom of the page's scroll view by the keyboard height while the keyboard is shown,
 * based on KeyboardEvent messages from the default messenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
{
    public AboTicketVerkaufView(AboTicketVerkaufViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // The weak messenger holds this view weakly, so registering does not keep the page alive.
        WeakReferenceMessenger.Default.Register<KeyboardEvent>(this);
    }

    public void Receive(KeyboardEvent message)
    {
        try
        {
            if (message.IsVisible)
            {
                mainScrollView.Padding = new Thickness(0, 0, 0, message.KeyboardHeight);
            }
            else
            {
                // Resets every side to zero, not just the bottom.
                mainScrollView.Padding = new Thickness(0);
            }
        }
        catch
        {
        }
    }
}
