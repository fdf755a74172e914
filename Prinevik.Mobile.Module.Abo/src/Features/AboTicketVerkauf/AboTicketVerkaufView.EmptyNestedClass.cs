/*
 * Adds to the partial view class a private sealed nested type with no fields or behavior.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
{
    private sealed class ft
    {
        public ft()
        {
        }
    }
}
