/*
 * Constant strings that ConfigureAboModule matches against each config's ModulName and
 * FeatureTokens; changing a value stops matching configs from registering that part.
 */
using System.Diagnostics.CodeAnalysis;

namespace Prinevik.Mobile.Module.Abo
{
    [ExcludeFromCodeCoverage]
    public static class AboModuleToken
    {
        public static class AboTicket
        {
            public const string Token = "AboTicket";

            public static class Features
            {
                /// <summary>
                /// If a ticket config lists this token, AboService is not registered as
                /// ITicketHandler.
                /// </summary>
                public const string GRPC = "GRPC";
            }
        }

        public static class AboVerkauf
        {
            public const string Token = "AboVerkauf";

            public static class Features
            {
                public const string TicketVerkauf = "TicketVerkauf";
            }
        }

        public static class AboVertrag
        {
            public const string Token = "AboVertrag";
        }
    }
}
