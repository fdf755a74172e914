using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Abo.Models;

namespace Prinevik.Mobile.Module.Abo
{
    /// <summary>
    /// Feature settings of the AboVerkauf sub-module: payment process of the checkout and the
    /// company named in the SEPA mandate.
    /// </summary>
    public sealed class AboModuleFeatureConfig : IFeatureConfig
    {
        public PaymentProcess PaymentProcess { get; set; }

        public string TariffName { get; set; }

        public string CompanyName { get; set; }

        public string CompanyAddress { get; set; }
    }
}
