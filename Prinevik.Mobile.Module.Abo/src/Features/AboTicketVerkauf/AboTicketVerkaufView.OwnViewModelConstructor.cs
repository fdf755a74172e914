/*
 * Gives the view its own view model as binding context, builds the markup, then subscribes the
 * view to keyboard events through the shared messenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.ViewModels;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Models;
using static Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf.AboTicketVerkaufView;
using static Prinevik.Mobile.Module.Abo.Messages.KeyboardMessage;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
{
    public AboTicketVerkaufView()
    {
        // Set before the markup is built, so bindings already find the view model.
        BindingContext = new AboTicketVerkaufViewModel();
        
        InitializeComponent();
        
        // The weak messenger does not keep the view alive.
        WeakReferenceMessenger.Default.Register(this);
    }
}
