/*
 * Describes a settings entry that requires login and account verification. When executed, it
 * navigates to the TicketverkaeufeView route and logs any navigation failure instead of rethrowing
 * it.
 */
using Briraria.Diagnostics;
using Microsoft.Extensions.Localization;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.Module.Tarife.Features.Purchases;

public class TicketverkaeufeViewProfilOption : ISettingOption
{
    private static readonly ILog Log = LogManager.GetLog(typeof(TicketverkaeufeViewProfilOption));

    /// <summary>
    /// Title and icon are fixed literals, not localized strings.
    /// </summary>
    public string Title => "Ticketverkäufe";

    public string Icon => "ticket_sales_icon";

    public bool IsAvailable => true;

    public bool IsLoginRequired => true;

    public bool IsAccountVerificationRequired => true;

    public async Task ExecuteActionAsync()
    {
        try
        {
            await Shell.Current.GoToAsync("TicketverkaeufeView");
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim Navigieren zu den Ticketverkäufe.", ex);
        }
    }
}
