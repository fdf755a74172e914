using System.Collections.Generic;
using Dralelin.Infrastructure;
using Dralelin.Infrastructure.Authentication;
using Dralelin.Infrastructure.Configuration;
using Dralelin.Modules.Druck;
using Dralelin.License.LicenseSettings;
using Briraria;
using Briraria.Diagnostics;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Dralelin.License
{
    /// <summary>
    /// Beschreibt die System-weite Produktlizenz, basierend auf den aktive Modulen
    /// und den durch die Produktlizenz definierten Feature-Tokens.
    /// </summary>
    [System.Serializable]
    public sealed class DralelinLicense : IDralelinLicense
    {
        #region Properties

        /// <summary>
        /// Defaults to the user's documents folder when the licence does not set it.
        /// </summary>
        public System.Environment.SpecialFolder ClientSettingsFolder { get; set; } = System.Environment.SpecialFolder.MyDocuments;

        /// <summary>
        /// Gets or sets the type of the project (ID7, patRIS..etc).
        /// </summary>
        /// <value>The type of the project.</value>
        public ProjectName ProjectName { get; set; }

        /// <summary>
        /// Gets or sets the license description, e.g. „NextGen IS Demo - 1.0 FinalBuild Lizenz“.
        /// </summary>
        /// <value>
        /// The license description.
        /// </value>
        public string LicenseDescription { get; set; }

        /// <summary>
        /// Gets or sets authentication configuration
        /// </summary>
        public AuthenticationConfig AuthenticationConfig { get; set; } = new AuthenticationConfig();

        /// <summary>
        /// Gets the authentication to use
        /// </summary>
        public AuthenticationType Authentication => AuthenticationConfig.AuthenticationType;

        /// <summary>
        /// Die in der Lizenz enthaltenen Module
        /// </summary>
        public LicenseModule[] Modules
        {
            // The setter rebuilds the token set from the new modules, so replacing the array keeps
            // HasToken in step; changing elements of the existing array in place does not.
            get => modules;
            set
            {
                modules = value;

                // A null module array also clears the token set, after which HasToken fails its
                // assertion instead of returning false.
                if (value != null)
                {
                    IEnumerable<string> screenTokens = Modules.Select(m => m.ScreenToken);
                    IEnumerable<string> featureTokens = Modules.SelectMany(m => m.FeatureTokens);
                    // Screen tokens and feature tokens share one set, so a duplicate between
                    // modules collapses into one entry. Example: modules "A" with features {"x"}
                    // and "B" with {"x","y"} give {"A","B","x","y"}.
                    tokens = new HashSet<string>(screenTokens.Concat(featureTokens));
                }
                else
                {
                    tokens = null;
                }
            }
        }

		public DruckTemplateEngineConfig DruckConfig { get; set; } = new DruckTemplateEngineConfig();

        /// <summary>
        /// Gets or sets the culture name for this license. This property is serialized/deserialized in the license file (rsx).
        /// </summary>
        public string CultureName { get; set; } = "de-DE";

        /// <summary>
        /// Ob der Token (Screen&amp;Feature) gegen die Plugin-Permissions geprüft werden soll.
        /// </summary>
        /// <remarks>Dies soll nur erfolgen, wenn der Token (ScreenToken und Feature-Token) in PluginConfiguration.xml existiert!</remarks>
        public bool CheckPluginTokens { get; set; } = true;

        /// <summary>
        /// Gibt einen standard verwendeten token an, für den ExceptionHandling Fenster
        /// </summary>
        public string StandardModuleToken { get; set; }

        /// <summary>
        /// Nur in der Portal-Lizenz gesetzt.
        /// </summary>
        [XmlIgnore]
        public IBerechtigungSystemConfig BerechtigungSystemConfig { get; set; }

        /// <summary>
        /// Backing store for Modules; only the Modules setter may assign it so that tokens stays
        /// derived from it.
        /// </summary>
        private LicenseModule[] modules;
        private HashSet<string> tokens;
        IMonitorShellFeatures IDralelinLicense.Shell => Shell;
        public MonitorShellFeatures Shell { get; set; } = new MonitorShellFeatures();

        #endregion

        #region Methods

        /// <summary>
        /// Lookup is case sensitive, because the HashSet uses the default string comparer.
        /// </summary>
        public bool HasToken(string token)
        {
            Assert.NotNull(token, nameof(token));
            // tokens is null until Modules has been set to a non-null array.
            Assert.NotNull(tokens, nameof(tokens));

            return tokens.Contains(token);
        }

        /// <summary>
        /// Returns null when no module matches; the match is ordinal and case sensitive. Throws if
        /// Modules was never set.
        /// </summary>
        public ILicenseModule GetModuleByToken(string screenToken)
        {
            Assert.NotNullOrWhiteSpace(screenToken, nameof(screenToken));
            return Array.Find(modules, m => string.Equals(m.ScreenToken, screenToken, StringComparison.Ordinal));
        }

        public override string ToString() => $"Dralelin {this.ProjectName} Lizenz";

        #endregion

        /// <summary>
        /// Registers each non-null module feature config as a single instance; throws if Modules is
        /// null.
        /// </summary>
        public void RegisterConfigsInContainer(IDralelinContainerBuilder builder)
        {
            Assert.NotNull(builder, nameof(builder));

            foreach (var license in Modules.Select(module => module.FeatureConfig)
                                           .Where(config => config != null))
            {
                builder.RegisterSingleInstance(license);
            }
        }

        /// <summary>
        /// Matches the exact runtime type only, so a subclass of T is not found. Returns the first
        /// match, or null when there is none.
        /// </summary>
        public T GetFeatureConfig<T>() where T : BaseLicenseFeatureConfig
        {
            foreach (var license in Modules.Select(module => module.FeatureConfig)
                                           .Where(config => config != null))
            {
                if (license.GetType() == typeof(T))
                {
                    return (T) license;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the modules are copied; AuthenticationConfig, Shell and BerechtigungSystemConfig
        /// are shared with the source. ClientSettingsFolder, DruckConfig and CheckPluginTokens keep
        /// their defaults in the copy. Setting Modules here also rebuilds the copy's token set.
        /// </summary>
        public IDralelinLicense Clone()
        {
            return new DralelinLicense()
            {
                #region Strings

                ProjectName = this.ProjectName,
                LicenseDescription = this.LicenseDescription,
                #endregion
                #region Sonstige Settings

                AuthenticationConfig = this.AuthenticationConfig,
                Modules = this.Modules.Select(module => (LicenseModule)module.Clone()).ToArray(),
                #endregion
                #region Features

                Shell = this.Shell,
				#endregion

				CultureName = this.CultureName,
                StandardModuleToken = this.StandardModuleToken,
                BerechtigungSystemConfig = this.BerechtigungSystemConfig,
            };
        }

        object System.ICloneable.Clone() => Clone();
    }
}
