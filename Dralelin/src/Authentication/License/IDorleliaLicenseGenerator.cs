/*
 * Creates a license file and returns its license data.
 */
namespace Dralelin.Authentication.License {
    public interface IDorleliaLicenseGenerator {
        IDorleliaLicense CreateLicenseFile();
    }
}
