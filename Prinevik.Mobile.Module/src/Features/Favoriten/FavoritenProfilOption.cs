/*
 * Profile-menu entry that, when executed, navigates the Shell to the route named after
 * FavoritenProfilView. It always reports itself available and sets both its login and
 * account-verification flags to true.
 */
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Module.Services;
using System;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Features.Favoriten
{
    /// <summary>
    /// Favoriten-Option im Profil.
    /// </summary>
    public class FavoritenProfilOption : ISettingOption
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(FavoritenProfilOption));

        public string Title => "Favoriten";
        public string Icon => "favoriten_star";
        public bool IsAvailable => true;

        public bool IsLoginRequired => true;

        public bool IsAccountVerificationRequired => true;

        public async Task ExecuteActionAsync()
        {
            // A failing navigation, for example to a route that isn't registered, is logged here
            // rather than faulting the task the caller awaits.
            try
            {
                // Navigiert zur FavoritenProfilView
                await Shell.Current.GoToAsync(nameof(FavoritenProfilView));
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Navigieren zu den Zahlungsmethoden.", ex);
            }
        }
    }
}
