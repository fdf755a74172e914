/*
 * Metadata contract that checks the app version per platform asynchronously and returns server API
 * version strings synchronously.
 */
using System.Threading.Tasks;

namespace Prinevik.Mobile.Services.Metadata;

public interface IMetadataService
{
    Task<Domain.VersionCheckInfo> CheckVersion(Domain.Platform platform);
    string GetServerApiVersion();
    string GetServerApiVersionShort();
}
