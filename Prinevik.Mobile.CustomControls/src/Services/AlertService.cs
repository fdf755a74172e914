/*
 * Implements IAlertService with three modal popups: a yes/no confirmation whose result becomes a
 * bool, a plain message, and a success message with an icon and a fixed title color. Each method
 * builds its view around a fresh view model holding the title and message. It then awaits
 * ShowPopupAsync on the current page, so the caller resumes only once the popup closes.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Maui.Views;
using PopupView = Prinevik.Mobile.CustomControls.Popups.CustomPopup.PopupView;
using PopupViewModel = Prinevik.Mobile.CustomControls.Popups.CustomPopup.PopupViewModel;
using YesNoPopupView = Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup.YesNoPopupView;
using YesNoPopupViewModel = Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup.YesNoPopupViewModel;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile.CustomControls.Services
{
    public sealed class AlertService : IAlertService
    {
        public async Task<bool> DisplayConfirmationPopup(string title, string message)
        {
            var popup = new YesNoPopupView(
                new YesNoPopupViewModel
                {
                    PopupTitel = title,
                    Message = message
                }
            );

            // Sicherstellen, dass eine gültige aktuelle Seite verfügbar ist
            var currentPage = Shell.Current?.CurrentPage
                             ?? Application.Current?.Windows[0]?.Page
                             ?? throw new InvalidOperationException("Keine aktuelle Seite gefunden, um ein Popup anzuzeigen.");

            var result = await currentPage.ShowPopupAsync(popup);
            // Anything other than a true bool counts as "no", including a popup closed without a
            // result (null).
            return result is bool confirmed && confirmed;
        }

        public async Task DisplayPopup(string title, string message)
        {
            var popup = new PopupView(
                new PopupViewModel
                {
                    PopupTitel = title,
                    Message = message
                }
            );

            // Sicherstellen, dass eine gültige aktuelle Seite verfügbar ist
            var currentPage = Shell.Current?.CurrentPage
                             ?? Application.Current?.Windows[0]?.Page
                             ?? throw new InvalidOperationException("Keine aktuelle Seite gefunden, um ein Popup anzuzeigen.");

            // The popup's result is awaited but discarded; only its closing matters here.
            await currentPage.ShowPopupAsync(popup);
        }

        public async Task DisplaySuccessPopup(string title, string message)
        {
            var popup = new PopupView(
                new PopupViewModel
                {
                    PopupTitel = title,
                    Message = message,
                    ImageSource = "popup_done_symbol",
                    TitelColor = Color.FromArgb("009647")
                }
            );

            // Only Shell's current page is used here, with no window fallback as in the other two
            // methods.
            await Shell.Current.CurrentPage.ShowPopupAsync(popup);
        }
    }
}
