/*
 * Settings entry, shown to logged-in users, that navigates the Shell to the subscription
 * management page by its route name when chosen.
 */
using System.Threading.Tasks;
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Services;

namespace Prinevik.Mobile.Module.Abo.Features.AboVertrag;

public sealed class AboVertragVerwaltungOption : ISettingOption
{
    private static readonly ILog Log = LogManager.GetLog(typeof(AboVertragVerwaltungOption));

    public string Title => "Abonnements";

    public string Icon => "abonnement_icon";

    public bool IsAvailable => true;
    public bool IsLoginRequired => true;
    public bool IsAccountVerificationRequired => false;

    public async Task ExecuteActionAsync()
    {
        try
        {
            await Shell.Current.GoToAsync(nameof(AboVertragVerwaltungView));
        }
        catch (System.Exception ex)
        {
            // Navigation errors are logged and swallowed, so they never reach the caller.
            Log.Error("Fehler beim Navigieren zu den Abonnements.", ex);
        }
    }
}
