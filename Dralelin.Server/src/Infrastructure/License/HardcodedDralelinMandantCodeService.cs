/*
 * Exposes the Mandant value passed to the constructor unchanged, without any validation.
 */
using Dralelin.Infrastructure.Configuration;

namespace Dralelin.Infrastructure.License;

public sealed class HardcodedDralelinMandantCodeService : IDralelinMandantCodeService
{
    public string Mandant { get; }

    public HardcodedDralelinMandantCodeService(string mandant)
    {
        Mandant = mandant;
    }
}
