/*
 * Exposes the current IDralelinLicense through a read-only property.
 */
namespace Dralelin.License;

public interface ILicenseLoader
{
    IDralelinLicense Current { get; }
}
