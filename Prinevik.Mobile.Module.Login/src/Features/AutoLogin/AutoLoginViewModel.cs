/*
 * Chooses the start route on launch. Init reads the stored account: with none, it routes to the
 * login page; otherwise it announces the account and opens the tickets page. An exception while
 * reading or navigating is logged, and the login route is then tried.
 */
using Briraria.Diagnostics;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Services;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.Module.Login.Features.AutoLogin
{
    public sealed class AutoLoginViewModel : ViewModelBase
    {
        private readonly IDataProvider dataProvider;

        private static readonly ILog Log = LogManager.GetLog(typeof(AutoLoginViewModel));

        public AutoLoginViewModel(IDataProvider dataProvider)
        {
            this.dataProvider = dataProvider;
        }

        public override async Task Init()
        {
            await CheckUserLoginData();
        }

        private async Task CheckUserLoginData()
        {
            try
            {
                // The stored account comes back null when nothing has been saved, and that case is
                // what sends the user to log in.
                var userName = await dataProvider.GetStoredData<Prinevik.Mobile.Models.Account>();

                if (userName is null)
                {
                    await Shell.Current.GoToAsync("///login");
                    return;
                }

                // Sent before navigating, so recipients already registered get the account before
                // the tickets route opens.
                WeakReferenceMessenger.Default.Send(new CurrentAccountChangedMessage(userName!));
                await Shell.Current.GoToAsync("///nav/tickets");
            }
            catch (Exception ex)
            {
                // The login navigation here is outside the try block, so an exception from it
                // propagates to the caller of Init.
                Log.Error("Fehler beim Prüfen der gespeicherten Benutzerdaten", ex);
                await Shell.Current.GoToAsync("///login");
            }
        }
    }
}
