using Briraria.Extensions;

namespace Prinevik.Mobile.Services.MaaS.Extensions;

/// <summary>
/// The PRINEVIK enum module token selector for all MaaS services.
/// </summary>
public static class MaaSModuleToken
{
    /// <summary>
    /// The enum module selector;
    /// </summary>
    public static class MaaS
    {
        /// <summary>
        /// The 'MaaS' selector token
        /// </summary>
        public const string Token = "MaaS";
        
        /// <summary>
        /// The enum features selector.
        /// </summary>
        public static class Features
        {
            /// <summary>
            /// The 'Fahrplanauskunft' feature selector.
            /// </summary>
            public const string Fahrplanauskunft = "Fahrplanauskunft";
            
            /// <summary>
            /// The 'Payment' feature module selector.
            /// </summary>
            public const string Payment = "Payment";
            
            /// <summary>
            /// The 'Warenkorb' feature selector.
            /// </summary>
            public const string Warenkorb = "Warenkorb";
            
            /// <summary>
            /// The 'Tickets' feature selector.
            /// </summary>
            public const string Tickets = "Tickets";
            
            /// <summary>
            /// The 'Customer' feature selector.
            /// </summary>
            public const string Customer = "Customer";
            
            /// <summary>
            /// The 'Vertraege' feature selector.
            /// </summary>
            public const string Vertraege = "Vertraege";
            
            /// <summary>
            /// The 'Receipt' feature selector.
            /// </summary>
            public const string Receipt = "Receipt";
            
            /// <summary>
            /// The 'Favoriten' feature module selector.
            /// </summary>
            public const string Favoriten = "Favoriten";
            
            /// <summary>
            /// The 'Produktangebot' feature module selector.
            /// </summary>
            public const string Produktangebot = "Produktangebot";

            /// <summary>
            /// The 'Metadata' feature module selector.
            /// </summary>
            public const string Metadata = "Metadata";
        }
    }
}
