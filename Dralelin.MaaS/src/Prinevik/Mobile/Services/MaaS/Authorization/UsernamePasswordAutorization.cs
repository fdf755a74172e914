/*
 * Builds gRPC call metadata that carries HTTP Basic credentials. CreateHeaderAsync passes the
 * account's login name and clear password to CreateHeaderFromUsernamePassword, which stores the
 * string from GetBasicAuthHeader under the Authorization key.
 */
using System.Text;
using Grpc.Core;
using Prinevik.Mobile.Models;


namespace Prinevik.Mobile.Services.MaaS.Authorization;

public sealed class UsernamePasswordAutorization : IAuthorization
{

    public async Task<Grpc.Core.Metadata> CreateHeaderAsync(Account account)
    {
        return await Task.Run(() => CreateHeaderFromUsernamePassword(account.LoginName, account.ClearPassword));
    }

    private Grpc.Core.Metadata CreateHeaderFromUsernamePassword(string loginName, string password)
    {
        var authHeader = GetBasicAuthHeader(loginName, password);
        var metadata = new Grpc.Core.Metadata
        {
            { "Authorization", authHeader }
        };
        return metadata;
    }


    public string GetBasicAuthHeader(string id, string password)
    {
        var authInfo = id + ":" + password;
        // For example, id "a" and password "b" give "a:b", which encodes to "YTpi", so the result
        // is "Basic YTpi".
        var encodedAuthInfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(authInfo));
        return "Basic " + encodedAuthInfo;
    }
}
