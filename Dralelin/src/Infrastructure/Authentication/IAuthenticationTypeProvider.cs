/*
 * One read-only member reports which AuthenticationType is in use.
 */
namespace Dralelin.Infrastructure.Authentication
{
    public interface IAuthenticationTypeProvider
    {
        AuthenticationType Authentication { get; }
    }
}
