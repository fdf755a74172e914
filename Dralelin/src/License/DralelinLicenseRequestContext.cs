/*
 * Carries the required feature config names for a license request.
 */
namespace Dralelin.License
{
    public sealed class DralelinLicenseRequestContext
    {
        public string[] RequiredFeatureConfigNames { get; set; }
    }
}
