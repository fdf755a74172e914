/*
 * Links a subscription to the user's online account through a registration code typed into the
 * page. ConnectAbo checks the code's length, passes the code and a tenant id from app config to
 * the login service, and reports the outcome in popups. Server exceptions go to
 * ServerExceptionService and are only logged. Any other exception shows a generic error popup.
 * Close navigates back one page.
 */
using Dralelin.Communication;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Popups.CustomPopup;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services.Rpc;
using Briraria.Diagnostics;
using System;
using System.Threading.Tasks;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket
{
    public sealed partial class AboVerknuepfenViewModel : ValidatorViewModelBase
    {
        private readonly IDralelinRpcClient client;
        private readonly IAppConfig appConfig;
        private readonly IOnlineLoginService loginService;
        private readonly ILog Log = LogManager.GetLog(typeof(AboVerknuepfenViewModel));

        /// <summary>
        /// The CommunityToolkit source generator turns this field into the bindable
        /// RegistrierungsCode property that ConnectAbo reads.
        /// </summary>
        [ObservableProperty]
        private string registrierungsCode;

        public AboVerknuepfenViewModel(IRpcService client, IAppConfig appConfig, IOnlineLoginService loginService)
        {
            this.client = client.GetRpcClient();
            this.appConfig = appConfig;
            this.loginService = loginService;
        }
        /// <summary>
        /// RelayCommand generates ConnectAboCommand for the view to bind to.
        /// </summary>
        [RelayCommand]
        public async Task ConnectAbo()
        {
            bool result = false;
            // Only lengths of 19 or 24 pass. A null code, or one of 20 characters, shows the
            // incomplete-code popup, and the service is never called.
            if(RegistrierungsCode == null || (RegistrierungsCode.Length != 19 && RegistrierungsCode.Length != 24))
            {
                PopupView popup = new PopupView(new PopupViewModel()
                {
                    PopupTitel = "Registrierungscode unvollständig",
                    Message = "Bitte geben Sie den gesamten Registrierungscode ein"
                });
                await Shell.Current.CurrentPage.ShowPopupAsync(popup);
            }
            else
            {
                try
                {
                    // If the config returns null for MandantId, 100 is used as the tenant id.
                    result = await loginService.ConnectAbo(appConfig.GetInt("MandantId") ?? 100, RegistrierungsCode);
                    // A false result ends the command silently, with no popup or log entry.
                    if (result)
                    {
                        PopupView popup = new PopupView(new PopupViewModel()
                        {
                            PopupTitel = "Aboverknüpfung erfolgreich",
                            Message = "Das Abo wurde mit Ihrem Account verknüpft.",
                            ImageSource = "popup_done_symbol",
                            TitelColor = Microsoft.Maui.Graphics.Color.FromArgb("009647")
                        });
                        await Shell.Current.CurrentPage.ShowPopupAsync(popup);
                    }
                }
                catch (ServerException s)
                {
                    // The user sees no popup on this path, and the handled message is only written
                    // to the log.
                    string errorMessage = await ServerExceptionService.HandleServerException(s);
                    Log.Error(errorMessage);

                }
                catch(Exception ex)
                {
                    PopupView popup = new PopupView(new PopupViewModel()
                    {
                        PopupTitel = "Ein Fehler ist aufgetreten",
                        Message = "Bitte versuchen Sie es später noch einmal oder kontaktieren Sie unseren Kundensupport."

                    });
                    Log.Error(ex.Message);
                    await Shell.Current.CurrentPage.ShowPopupAsync(popup);
                }
            }

        }
        [RelayCommand]
        async Task Close()
        {
            // In Shell routing, ".." pops the current page and returns to the previous one.
            await Shell.Current.GoToAsync("..");
        }
    }
}
