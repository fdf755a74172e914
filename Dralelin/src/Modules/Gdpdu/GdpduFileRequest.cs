/*
 * Carries the Guid of an export request whose file is being fetched.
 */
namespace Dralelin.Modules.Gdpdu
{
    using System;

    public sealed class GdpduFileRequest
    {
        public Guid RequestId { get; set; }

        public GdpduFileRequest()
        {
        }

        public GdpduFileRequest(Guid requestId)
        {
            RequestId = requestId;
        }
    }
}
