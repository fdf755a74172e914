/*
 * Checks how DralelinLicense finds tokens, modules and feature configs, and how
 * AboOnlineAppFeatureConfig guards its minimum API version. It also checks how
 * AuthenticationResult answers permission checks. Every token comparison here is case-sensitive.
 */
using Dralelin.AccessControl;
using Dralelin.Authorization;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Dralelin.License;
using Briraria.Storage;
using Xunit;

namespace Tests.Dralelin;

public class LicenseTests
{
    public class OtherConfig : BaseLicenseFeatureConfig
    {
        public override void RegisterExtraTypes(IXmlSerializerExtraTypeRegister register) { }
    }

    [Fact]
    public void LicenceFindsScreenAndFeatureTokensModulesAndConfigs()
    {
        var license = new DralelinLicense();
        // A license without Modules fails the query with an assertion instead of answering false.
        Assert.Throws<global::Briraria.Diagnostics.AssertionException>(() => license.HasToken("Abo"));

        var config = new AboOnlineAppFeatureConfig { KuendigungsGrund = "Umzug" };
        license.Modules = new[]
        {
            new LicenseModule("Stamm") { FeatureTokens = new[] { "Export" } },
            new LicenseModule("Abo") { FeatureTokens = new[] { "Export", "Online" }, FeatureConfig = config },
        };

        // HasToken matches module names and feature tokens alike. GetModuleByToken matches module
        // names only, so "Online" finds no module.
        Assert.True(license.HasToken("Abo"));
        Assert.True(license.HasToken("Online"));
        Assert.False(license.HasToken("abo"));
        Assert.False(license.HasToken("Kasse"));
        Assert.Same(license.Modules[1], license.GetModuleByToken("Abo"));
        Assert.Null(license.GetModuleByToken("ABO"));
        Assert.Null(license.GetModuleByToken("Online"));
        // GetFeatureConfig finds the config by its type, and no module carries an OtherConfig, so
        // that lookup gives null.
        Assert.Same(config, license.GetFeatureConfig<AboOnlineAppFeatureConfig>());
        Assert.Null(license.GetFeatureConfig<OtherConfig>());
    }

    [Fact]
    public void MindestApiVersionAcceptsZeroToEightAndKeepsItsValueOnRejection()
    {
        var config = new AboOnlineAppFeatureConfig { KuendigungsGrund = "Umzug", AboOnlineAppMindestApiVersion = 8 };
        config.AboOnlineAppMindestApiVersion = 0;

        // Values outside 0 to 8 throw, and the setter keeps the last accepted value, here 0.
        Assert.Throws<Exception>(() => config.AboOnlineAppMindestApiVersion = 9);
        Assert.Throws<Exception>(() => config.AboOnlineAppMindestApiVersion = -1);
        Assert.Equal(0, config.AboOnlineAppMindestApiVersion);
    }

    /// <summary>
    /// Builds a result whose permission record holds a single privilege token.
    /// </summary>
    private static AuthenticationResult With(string token) =>
        new(new PermissionsRecord { Privileges = new[] { new Berechtigung { Token = token } } });

    [Fact]
    public void AdminTokenGrantsEveryPermissionButOnlyInExactCase()
    {
        var user = With("Abo.Lesen");
        Assert.True(user.HatBerechtigung("Abo.Lesen"));
        Assert.False(user.HatBerechtigung("Abo.Schreiben"));
        Assert.False(user.HatBerechtigung("abo.lesen"));
        Assert.False(user.HasAdminPermissions);

        var admin = With("ADMIN");
        Assert.True(admin.HatBerechtigung("Abo.Schreiben"));
        Assert.True(admin.HasAdminPermissions);
        // HatBerechtigungOhneAdmin ignores the ADMIN token, so an admin without an explicit grant
        // fails it.
        Assert.False(admin.HatBerechtigungOhneAdmin("Abo.Schreiben"));
        Assert.False(With("admin").HatBerechtigung("Abo.Schreiben"));
        // A result without a permission record grants nothing.
        Assert.False(new AuthenticationResult().HatBerechtigung("Abo.Lesen"));
    }
}
