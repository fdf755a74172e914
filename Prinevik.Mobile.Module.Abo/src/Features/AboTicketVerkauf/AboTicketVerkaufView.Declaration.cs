using Microsoft.Maui.Controls.Shapes;
using Prinevik.Mobile.Base;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.CustomControls;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf
{
    public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
    {
    }
}
