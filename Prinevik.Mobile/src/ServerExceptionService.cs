using Dralelin.Communication;
using Prinevik.Mobile.Services;

namespace Prinevik.Mobile;

public static class ServerExceptionService
{
    /// <summary>
    /// Shows the server's error to the user (the friendly message when the server sent one) and
    /// returns that message.
    /// </summary>
    public static async Task<string> HandleServerException(ServerException exception)
    {
        string message = string.IsNullOrEmpty(exception.FriendlyMessage) ? exception.Message : exception.FriendlyMessage;
        var alertService = IPlatformApplication.Current?.Services.GetService<IAlertService>();
        if (alertService != null)
        {
            await alertService.DisplayPopup("Ein Fehler ist aufgetreten", message);
        }

        return message;
    }
}
