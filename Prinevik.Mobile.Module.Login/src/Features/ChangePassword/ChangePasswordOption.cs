/*
 * Settings entry that opens the password change page through MAUI Shell navigation and only logs
 * navigation errors. It is always available and needs neither a login nor account verification.
 */
using Briraria.Diagnostics;
using Prinevik.Mobile.Module.Services;
using System;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Login.Features.ChangePassword
{
    public sealed class ChangePasswordOption : ISettingOption
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(ChangePasswordOption));

        public string Title => "Passwort ändern";
        public string Icon => "passwort_aendern_icon";
        public bool IsAvailable => true;

        public bool IsLoginRequired => false;

        public bool IsAccountVerificationRequired => false;

        public async Task ExecuteActionAsync()
        {
            try
            {
                // The route is the view's type name, so navigation fails unless a route with that
                // name is registered.
                await Microsoft.Maui.Controls.Shell.Current.GoToAsync(nameof(ChangePasswordView));
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Navigieren zur Passwortänderung.", ex);
            }
        }
    }
}
