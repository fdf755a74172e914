/*
 * Carries the Guid of an export request whose status is being queried.
 */
namespace Dralelin.Modules.Gdpdu
{
    using System;

    public sealed class GdpduExportStatusRequest
    {
        public Guid RequestId { get; set; }

        public GdpduExportStatusRequest()
        {
        }

        public GdpduExportStatusRequest(Guid requestId)
        {
            RequestId = requestId;
        }
    }
}
