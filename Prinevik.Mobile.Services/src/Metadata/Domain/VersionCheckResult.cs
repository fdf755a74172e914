/*
 * Outcomes of an app version check, with VCR_Valid as the zero default.
 */
namespace Prinevik.Mobile.Services.Metadata.Domain;
public enum VersionCheckResult
{
    VCR_Valid,
    VCR_Outdated,
    VCR_Unkown
}
