/*
 * Describes a license by key, file name and device identifier.
 */
namespace Dralelin.Authentication.License {
    public interface IDorleliaLicense {
        string LicenseKey { get; }
        string LicenseFileName { get; }
        string DeviceIdentifier { get; }
    }
}
