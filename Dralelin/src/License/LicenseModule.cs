using System;
using System.Collections.Generic;
using Briraria;

namespace Dralelin.License
{
    /// <summary>
    /// Beschreibt ein Modul im Produktlizenz-Kontext.
    /// </summary>
    public sealed class LicenseModule : ILicenseModule
    {
        /// <summary>
        /// Gets or sets the token for the module.
        /// </summary>
        public string ScreenToken { get; set; }

        /// <summary>
        /// Gets or sets a list of tokens for the features.
        /// </summary>
        public string[] FeatureTokens { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Exposes the same array read-only through the interface, without copying it.
        /// </summary>
        IReadOnlyCollection<string> ILicenseModule.FeatureTokens => FeatureTokens;

        /// <summary>
        /// Gets or sets the featured config that holds a license object. The object will be stored in the produktlizenz file (rsx),
        /// e.g. the ID7 exchange configuration.
        /// </summary>
        public BaseLicenseFeatureConfig FeatureConfig { get; set; }

        /// <summary>
        /// Gets or sets the name of this module display in the product footer.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Parameterless constructor for serialisers and object initialisers.
        /// </summary>
        public LicenseModule() { }

        public LicenseModule(string screenToken)
        {
            this.ScreenToken = screenToken;
        }

        /// <summary>
        /// FeatureTokens gets a new array, so the copy's tokens can change on their own;
        /// FeatureConfig is shared with the source.
        /// </summary>
        public ILicenseModule Clone()
        {
            return new LicenseModule()
            {
                ScreenToken = this.ScreenToken,
                FeatureTokens = (string[]) this.FeatureTokens.Clone(),
                FeatureConfig = this.FeatureConfig,
                DisplayName = this.DisplayName,
            };
        }

        object System.ICloneable.Clone() => Clone();

        /// <summary>
        /// Gibt eine Zeichenfolge zurück, die dieses Objekt repräsentiert.
        /// </summary>
        /// <returns>Eine Zeichenfolge, die dieses Objekt repräsentiert.</returns>
        public override string ToString() => ScreenToken + " ("
                                           + string.Join(", ", FeatureTokens)
                                           + ")";
    }
}
