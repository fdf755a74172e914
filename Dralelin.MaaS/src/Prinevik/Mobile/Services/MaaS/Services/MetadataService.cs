/*
 * Queries the metadata gRPC service for a version check and reports the API version built into the
 * client library. The platform and check-result enums are converted by numeric cast, so their
 * values must correspond. The short version forms drop everything from the first '+' on.
 */
using Prinevik.Mobile.Services.Metadata;
using Prinevik.Mobile.Services.Metadata.Domain;
using Dralelin.Maas;
using Dralelin.Maas.Metadata;
using static Dralelin.Maas.Metadata.ProtoMetadata;

namespace Prinevik.Mobile.Services.MaaS.Services
{
    using Platform = Prinevik.Mobile.Services.Metadata.Domain.Platform;
    using VersionCheckInfo = Prinevik.Mobile.Services.Metadata.Domain.VersionCheckInfo;

    public sealed class MetadataService : IMetadataService
    {
        private readonly ProtoMetadata.ProtoMetadataClient protoMetadataClient;

        public MetadataService(ProtoMetadata.ProtoMetadataClient protoMetadataClient)
        {
            this.protoMetadataClient = protoMetadataClient;
        }

        public async Task<VersionCheckInfo> CheckVersion(Platform platform)
        {
            var request = new VersionRequest()
            {
                Platform = (Dralelin.Maas.Metadata.Platform)platform
            };

            var response = await protoMetadataClient.CheckVersionAsync(request);

            // For a server version "1.4.2+build7", the part before the first '+' gives "1.4.2"; a
            // version without '+' is kept whole.
            return new VersionCheckInfo
            {
                ServerApiVersion = response.ServerApiVersion,
                ServerApiVersionShort = response.ServerApiVersion.Contains('+') ? response.ServerApiVersion.Split('+')[0] : response.ServerApiVersion,
                VersionCheckResult = (Prinevik.Mobile.Services.Metadata.Domain.VersionCheckResult)response.VersionCheckResult,
                AppStoreLink = response.AppStoreLink,
                LatestAppVersion = response.LatestAppVersion,
            };
        }

        public string GetServerApiVersion()
        {
            // Read from MaasApiMetadata without a network call, so it can differ from the version
            // the server reports in CheckVersion.
            return MaasApiMetadata.Version.ToString();
        }

        public string GetServerApiVersionShort()
        {
            string version = MaasApiMetadata.Version.ToString();
            // Same trimming as in CheckVersion, applied to the library version.
            return version.Contains('+') ? version.Split('+')[0] : version;
        }
    }
}
