/*
 * Keeps the current session's tokens, the user's full name and roles in memory. SetToken copies
 * them from an OidcClient LoginResult, reading the identity token as a JWT for the name and role
 * claims, and ClearToken drops the token.
 */
using IdentityModel.OidcClient;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace Prinevik.Mobile.Module.Login.Features.SingleSignOn;

public sealed class TokenService : ITokenService
{
    private Token? token;

    public List<string> Roles { get; set; } = new();

    public string UserFullName { get; set; } = string.Empty;

    public Token? Token { get => token; }

    public void SetToken(LoginResult newToken)
    {
        token = new Token();
        token!.AccessToken = newToken.TokenResponse.AccessToken ?? string.Empty;
        token!.Scope = newToken.TokenResponse.Scope ?? string.Empty;
        token!.TokenType = newToken.TokenResponse.TokenType ?? string.Empty;
        token!.IdToken = newToken.TokenResponse.IdentityToken ?? string.Empty;
        token!.ExpiresIn = newToken.TokenResponse.ExpiresIn;

        var token_handler = new JwtSecurityTokenHandler();
        // ReadJwtToken throws on a null or malformed identity token; the token fields above are
        // then already replaced while name and roles keep their earlier values.
        var jwt = token_handler.ReadJwtToken(newToken.IdentityToken);
        UserFullName = jwt.Claims.FirstOrDefault(claim => claim.Type.Equals(ClaimsConstants.Name, StringComparison.OrdinalIgnoreCase))?.Value ?? string.Empty;

        // Roles collects every matching claim, so several role claims give several entries and
        // none gives an empty list.
        Roles = jwt.Claims.Where(claim => claim.Type.Equals(ClaimsConstants.Role, StringComparison.OrdinalIgnoreCase)).Select(s => s.Value).ToList() ?? new List<string>();
    }

    public void ClearToken()
    {
        // Only the token is reset; UserFullName and Roles keep the last user's values.
        token = null;
    }
}
