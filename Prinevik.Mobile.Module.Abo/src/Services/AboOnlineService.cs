/*
 * Wraps two calls to the online subscription module of the RPC client: reading an account's
 * customer and contract data, and cancelling a contract. Each call builds its login headers from
 * the Account it receives and runs the blocking client call on the thread pool. Each failure is
 * logged and turned into a neutral result (null or false), so callers receive no exception.
 * AboService treats a null result from the read as the signal to fall back to its device cache.
 */
namespace Prinevik.Mobile.Module.Abo.Services;

using System;
using System.Threading.Tasks;
using Dralelin.Communication;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Briraria.Diagnostics;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services.Rpc;

public sealed class AboOnlineService
{
    private readonly IDralelinRpcClient client;
    private static readonly ILog Log = LogManager.GetLog(typeof(AboOnlineService));

    public AboOnlineService(IRpcService client)
    {
        // The client is fetched once here and reused for every request made by this instance.
        this.client = client.GetRpcClient();
    }

    public async Task<AboOnlineAppAccountKundenVertragsDaten> GetAboDataFromUserAsync(Account account)
    {
        try
        {
            var headers = new NameValueCollection();
            // Login name and password are HTML-encoded before they go into the headers, and
            // PasswordIsEncrypted is sent as "false" to match the plain password.
            headers.Set(DralelinHeaderKey.UserProfileName.ToString(), System.Web.HttpUtility.HtmlEncode(account.LoginName));
            headers.Set(DralelinHeaderKey.UserProfilePassword.ToString(), System.Web.HttpUtility.HtmlEncode(account.ClearPassword));
            // A missing MandantId is sent as an empty string, so the header is always present.
            headers.Set(DralelinHeaderKey.UserProfileMandantId.ToString(), account.MandantId?.ToString() ?? string.Empty);
            headers.Set(DralelinHeaderKey.Authentication.ToString(), Dralelin.Infrastructure.Authentication.AuthenticationType.IWSConnector.ToString());
            headers.Set(DralelinHeaderKey.PasswordIsEncrypted.ToString(), "false");

            // Task.Run moves the synchronous Get off the caller's thread; 15000 is handed to the
            // client as its timeout argument.
            var result = await Task.Run(() => this.client.Get<AboOnlineAppAccountKundenVertragsDaten>(DralelinModule.Vertriebssystem_Abo_Online_App, "GetKundenUndVertragsDatenByAccount", headers, 15000));

            // An answer without AccountKundeKey is treated like no answer. Null therefore stands
            // for "no data", "request failed" and "exception" alike.
            if (result == null || result.AccountKundeKey == null)
            {
                return null;
            }

            return result;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim GetKundenUndVertragsDatenByAccount Request", ex);
            return null;
        }
    }

    public async Task<bool> KuendigeVertrag(AboOnlineAppVertragKuendigenContext vertrag, Account account)
    {
        try
        {
            var headers = new NameValueCollection();
            headers.Set(DralelinHeaderKey.UserProfileName.ToString(), System.Web.HttpUtility.HtmlEncode(account.LoginName));
            headers.Set(DralelinHeaderKey.UserProfilePassword.ToString(), System.Web.HttpUtility.HtmlEncode(account.ClearPassword));
            headers.Set(DralelinHeaderKey.UserProfileMandantId.ToString(), account.MandantId?.ToString() ?? string.Empty);
            headers.Set(DralelinHeaderKey.Authentication.ToString(), Dralelin.Infrastructure.Authentication.AuthenticationType.IWSConnector.ToString());
            headers.Set(DralelinHeaderKey.PasswordIsEncrypted.ToString(), "false");
            // Only the cancel request sends UserProfileBuchungskreisId, with the fixed value 8;
            // the read request above does not send it.
            headers.Set(DralelinHeaderKey.UserProfileBuchungskreisId.ToString(), 8.ToString());

            return await Task.Run(() => this.client.Post<AboOnlineAppVertragKuendigenContext, bool>(DralelinModule.Vertriebssystem_Abo_Online_App, "KuendigeVertrag", headers, vertrag, 15000));
        }
        catch (ServerException ex)
        {
            // Server-side faults are turned into a message by ServerExceptionService and logged.
            // This catch must stay before the general one, which takes every other exception.
            var errorMessage = await ServerExceptionService.HandleServerException(ex);
            Log.Error(errorMessage);
            return false;
        }
        catch (Exception ex)
        {
            Log.Error("Fehler beim KuendigeVertrag Request", ex);
            return false;
        }
    }
}
