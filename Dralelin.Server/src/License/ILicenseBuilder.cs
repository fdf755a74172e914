/*
 * Builds an IDralelinLicense from the data in a LicenseBuildContext.
 */
namespace Dralelin.License;

public interface ILicenseBuilder
{
    IDralelinLicense Build(LicenseBuildContext context);
}
