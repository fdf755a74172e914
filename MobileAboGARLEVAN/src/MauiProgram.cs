/*
 * Builds the service container and returns the finished MauiApp. One fluent chain registers the
 * app class, the fonts and the shared mobile, RPC and hardware services. The feature modules are
 * then configured in sequence: each call is made on the builder returned by the previous call, and
 * each receives a ModulConfig that names the module and its feature tokens. After that chain,
 * workarounds and app-level services are added through the first builder, which is also the one
 * Build is called on.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Extensions.Logging;
using Maui.FixesAndWorkarounds;
using MobileAboGARLEVAN.Services;
using Prinevik;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.CustomControls.Extensions;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Hardware.Extensions;
using Prinevik.Mobile.Module;
using Prinevik.Mobile.Module.Abo;
using Prinevik.Mobile.Module.Abo.Extensions;
using Prinevik.Mobile.Module.Abo.Models;
using Prinevik.Mobile.Module.Extensions;
using Prinevik.Mobile.Module.Login;
using Prinevik.Mobile.Module.Login.Domain;
using Prinevik.Mobile.Module.Login.Extensions;
using Prinevik.Mobile.Module.Tickets;
using Prinevik.Mobile.Module.Tickets.Extensions;
using Prinevik.Mobile.Services.MaaS.Extensions;
using Prinevik.Mobile.Services.Repositories;
using Prinevik.Mobile.Services.Rpc.Extensions;
using Prinevik.Mobile.Services.Updater.Extensions;
using Prinevik.Models;
using System.Reflection.PortableExecutable;
using Prinevik.Mobile.Services.MaaS.Extensions;
using Prinevik.Mobile.CustomControls.TabBar.Services;
using Telerik.Maui.Controls.Compatibility;

using Plugin.Maui.ScreenSecurity;

using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Module.Tickets.Services;
using Prinevik.Services.Background;

namespace MobileAboGARLEVAN
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder =
                MauiApp
                    .CreateBuilder(true)
                    .UseMauiCommunityToolkit() 
                    .UseTelerik()
                    .UseMauiApp<App>()
                    .ConfigureFonts(
                        fonts =>
                        {
                            // The first argument is the font file bundled with the app, and the
                            // second is the alias by which XAML and styles refer to it.
                            fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                            fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                            fonts.AddFont("Roboto-Bold.ttf", "RobotoBold");
                            fonts.AddFont("Roboto-Regular.ttf", "RobotoRegular");
                            fonts.AddFont("Roboto-Black.ttf", "RobotoBlack");
                        }
                    )
                    .ConfigureMobileServices()
                    .ConfigureRpcServices()
                    .ConfigureHardware();

            var mobileUpdaterBuilder = builder.ConfigureMobileUpdaterServices();


            // Enables the MaaS module with seven feature tokens and username-and-password
            // authentication.
            var maasBuilder = mobileUpdaterBuilder.ConfigureMaaSServices(new ModulConfig
            {
                ModulName = "MaaS",
                FeatureTokens = ["Payment", "Customer", "Warenkorb", "Tickets", "Vertraege", "Produktangebot", "Metadata"],
                FeatureConfig = new MaaSFeatureConfig
                {
                    AuthenticationType = AuthenticationType.UsernamePassword
                }
            });

            // The login module uses email as its login type and enables the OnlineLogin and
            // AutoLogin tokens.
            var loginBuilder = maasBuilder.ConfigureLoginModule(new ModulConfig
            {
                ModulName = "Login",
                FeatureTokens = ["OnlineLogin", "AutoLogin"],
                FeatureConfig = new LoginModuleFeatureConfig
                {
                    LoginType = LoginType.EmailLogin
                }
            });

            // Profile goes through the generic module registration and gets only its two tokens,
            // with no feature-specific config.
            var profilBuilder = loginBuilder.ConfigureModuleServices(new ModulConfig
            {
                ModulName = "Profile",
                FeatureTokens = ["DeleteProfile", "EditProfile"],
            });

            // The three Abo sub-modules are passed as one collection. Only AboVerkauf has tokens
            // and a config, which sets SEPA as the payment process and supplies a tariff name.
            var aboBuilder = profilBuilder
                .ConfigureAboModule(
                [
                    new ModulConfig
                    {
                        ModulName = "AboTicket",
                    },
                    new ModulConfig
                    {
                        ModulName = "AboVertrag",
                    },
                    new ModulConfig
                    {
                        ModulName = "AboVerkauf",
                        FeatureTokens = ["TicketVerkauf"],
                        FeatureConfig = new AboModuleFeatureConfig
                        {
                            PaymentProcess = PaymentProcess.SEPA,
                            TariffName = "FENTATIA Tarif",
                        }
                    }
                ]);

            var verkaufBuilder = aboBuilder.ConfigureVerkaufsModule(new ModulConfig { ModulName = "Verkauf" });
            // Custom controls are enabled one control type at a time: tab bar, popups and entry.
            var customControlsBuilder = verkaufBuilder.ConfigureCustomControls(
            [
                new ModulConfig { ModulName = "TabBar" },
                new ModulConfig { ModulName = "Popups" },
                new ModulConfig { ModulName = "Entry" }
            ]);

            // These three workaround registrations are made on the original builder, not on the
            // result of the module chain.
            builder.ConfigureKeyboardAutoScroll();
            builder.ConfigureEntryNextWorkaround();
            builder.ConfigureShellWorkarounds();


            // Both are transient, so each resolution creates a new instance. AppShell's
            // constructor takes its view model from the container, so it depends on this
            // registration.
            builder.Services.AddTransient<AppShell>().AddTransient<AppShellViewModel>();
            // The shell view model uses this singleton to create each tab's page when that tab's
            // content template runs.
            builder.Services.AddSingleton<IPageResolver, PageResolver>();



            // Registers the library's ready-made default instance instead of letting the container
            // construct one.
            builder.Services.AddSingleton<IScreenSecurity>(ScreenSecurity.Default);

            // The route string comes from nameof, so renaming the view also changes its shell
            // route.
            builder.Services.AddSingletonWithShellRoute<TicketsView, TicketsViewModel>(nameof(TicketsView));

            builder.Services.AddSingleton<IMaasStammdatenRepository, MaasStammdatenRepository>();
            builder.Services.AddSingletonWithShellRoute<OptionalerLogin, OptionalerLoginViewModel>(nameof(OptionalerLogin));

            // Registers one pre-built instance, so the container never constructs this manager
            // itself.
            builder.Services.AddSingleton(new AboOnlineWebLoginManager());

            builder.Services.AddSingleton<ITicketHandler, TicketHandler>();
            builder.Services.AddSingleton<BackgroundInitializationService>();

            return builder.Build();
        }
    }
}
