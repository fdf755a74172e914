/*
 * Sends password-change requests over RPC to the Benutzerverwaltung module. The constructor takes
 * one RPC client from the injected service and keeps it for every call. ChangePassword posts the
 * request and reduces the outcome to true or false.
 */
using System;
using System.Threading.Tasks;
using Dralelin.Communication;
using Dralelin.Modules.Benutzerverwaltung;
using Briraria.Diagnostics;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services.Rpc;

namespace Prinevik.Mobile.Module.Login.Services;

public sealed class OnlineAccountPasswordRequests : IPasswordService
{
    private static readonly ILog Log = LogManager.GetLog(typeof(OnlineAccountPasswordRequests));

    private readonly IDralelinRpcClient client;

    public OnlineAccountPasswordRequests(IRpcService rpcService)
    {
        Assert.NotNull(rpcService, nameof(rpcService));
        // The client is fetched once here, so all later requests share it.
        client = rpcService.GetRpcClient();
    }

    public async Task<bool> ChangePassword(ChangePasswordRequest passwordRequest)
    {
        Assert.NotNull(passwordRequest, nameof(passwordRequest));

        try
        {
            // Task.Run moves the Post call onto a thread-pool thread, and the caller awaits it
            // there.
            var response = await Task.Run(() =>
            {
                // Wait limit passed to Post: 15000 ms, that is 15 seconds.
                const int waitMilliSeconds = 15000;

                return client.Post<ChangePasswordRequest, RegisterMtAccountResponse>(
                    DralelinModule.Benutzerverwaltung,
                    nameof(IOnlineAccessMtResource.ChangeMtAccountPasswordAndResetValidDates),
                    passwordRequest,
                    waitMilliSeconds);
            });

            return response.WasSuccessful;
        }
        catch (Exception ex)
        {
            // Any exception from the call is logged and returned as false, so callers see it the
            // same way as an unsuccessful response.
            Log.Error("Fehler beim ChangePassword Request", ex);
            return false;
        }
    }
}
