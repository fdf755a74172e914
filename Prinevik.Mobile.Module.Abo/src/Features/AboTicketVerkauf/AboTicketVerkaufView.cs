/*
 * Partial view class with two static helpers: one copies an account status onto its view model,
 * the other hands that view model back as a plain object.
 */
using CommunityToolkit.Maui.Views;
using Prinevik.Mobile.Base;
using Prinevik.Models;
using Telerik.Maui.Controls;
using Prinevik.Mobile.CustomControls.ListView;
using CommunityToolkit.Mvvm.Messaging;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
{
    private static void ZuweiseBindingContext(AboTicketVerkaufViewModel bindingContext, AccountStatus accountStatus)
    {
        // A null view model is skipped, so no status is written.
        if (bindingContext != null)
        {
            bindingContext.AccountStatus = accountStatus;
        }
    }

    private static object LeseBindingContext(AboTicketVerkaufViewModel bindingContext)
    {
        // The same instance comes back unchanged, and null passes through.
        return bindingContext;
    }
}
