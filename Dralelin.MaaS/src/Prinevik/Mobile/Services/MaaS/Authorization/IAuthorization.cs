using Grpc.Core;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Services.MaaS.Authorization;

/// <summary>
/// Classic authorization form for gRPC endpoint.
/// </summary>
public interface IAuthorization
{
    /// <summary>
    /// Creates a header using JWE protocol.
    /// </summary>
    /// <param name="account">The account this header is generated for.</param>
    /// <returns>A completed created encrypted header client request.</returns>
    Task<Grpc.Core.Metadata> CreateHeaderAsync(Account account);
}
