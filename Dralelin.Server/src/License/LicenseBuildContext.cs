/*
 * Carries the mandant code service needed while building license information.
 */
using Dralelin.Infrastructure.Configuration;


namespace Dralelin.License;

public sealed class LicenseBuildContext
{

    public required IDralelinMandantCodeService MandantCodeService { get; init; }

}
