/*
 * Exposes the DralelinUmgebung value, the server's execution environment.
 */
namespace Dralelin.Infrastructure.Configuration
{
	public interface IDralelinUmgebungService
	{
		DralelinUmgebung DralelinUmgebung { get; }
	}
}
