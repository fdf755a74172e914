/*
 * Profile-menu option that moves the Shell to the payment methods page, using that page's class
 * name as the route. It is always offered but needs a login and a verified account.
 */
using Briraria.Diagnostics;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Module.Services;
using System;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Features.Zahlungsmethode
{
    /// <summary>
    /// Zahlungsmethoden-Option; the payment methods belong to a customer, so the account must be
    /// verified.
    /// </summary>
    public class ZahlungsmethodeProfilOption : ISettingOption
    {
        private static readonly ILog Log = LogManager.GetLog(typeof(ZahlungsmethodeProfilOption));

        public string Title => "Zahlungsmethoden";
        public string Icon => "zahlungsmethode";
        public bool IsAvailable => true;

        public bool IsLoginRequired => true;

        public bool IsAccountVerificationRequired => true;

        public async Task ExecuteActionAsync()
        {
            try
            {
                // Any navigation failure, such as an unregistered route, is only logged, so the
                // tap then does nothing visible.
                await Shell.Current.GoToAsync(nameof(ZahlungsmethodeView));
            }
            catch (Exception ex)
            {
                Log.Error("Fehler beim Navigieren zu den Zahlungsmethoden.", ex);
            }
        }
    }
}
