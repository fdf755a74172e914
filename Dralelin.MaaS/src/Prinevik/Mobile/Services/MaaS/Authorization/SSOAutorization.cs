/*
 * Builds the gRPC Authorization header for an account and first refreshes the account's access
 * token through the SSO token service once its stored expiry has been reached. The new token is
 * written back onto the passed account object, so later calls with that object reuse it.
 */
using Grpc.Core;
using Prinevik.Mobile.Services.Token;

namespace Prinevik.Mobile.Services.MaaS.Authorization;

public sealed class SSOAutorization : IAuthorization
{

    private readonly ISSOTokenService tokenService;

    public SSOAutorization(ISSOTokenService tokenService)
    {
        this.tokenService = tokenService;
    }

    public async Task<Grpc.Core.Metadata> CreateHeaderAsync(Prinevik.Mobile.Models.Account account)
    {
        return await CreateHeaderFromTokenAsync(account);
    }

    private async Task<Grpc.Core.Metadata> CreateHeaderFromTokenAsync(Prinevik.Mobile.Models.Account account)
    {
        if (IsTokenExpired(account))
        {
            account.AccessToken = await RefreshTokenAsync(account);
        }

        return new Grpc.Core.Metadata
        {
            { "Authorization", $"Bearer {account.AccessToken}" }
        };
    }

    private bool IsTokenExpired(Prinevik.Mobile.Models.Account account)
    {
        // Uses >=, so a token whose expiry equals the current UTC instant already counts as
        // expired and gets refreshed.
        return DateTimeOffset.UtcNow >= account.AccessTokenExpiration;
    }

    private async Task<string> RefreshTokenAsync(Prinevik.Mobile.Models.Account account)
    {
        var newTokenAccount = await tokenService.RefreshToken(account);
        return newTokenAccount.AccessToken;
    }
}
