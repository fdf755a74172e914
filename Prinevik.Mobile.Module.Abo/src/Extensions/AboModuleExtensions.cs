/*
 * Registers the Abo module's views, view models and services with the MAUI dependency container,
 * driven by module configs. Each config is stored in ModulConfigService and then, by its
 * ModulName, adds the ticket, contract or sales pages and services, while feature tokens switch
 * single parts on or off. Configs with an unknown name are stored but register nothing.
 * TicketRepository and AboOnlineService are added once after the loop, whatever configs were
 * passed, even an empty array.
 */
using System;
using System.Linq;

using CommunityToolkit.Maui;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Abo.Features.AboCheckout;
using Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag;
using Prinevik.Mobile.Module.Abo.Features.AboTicket;
using Prinevik.Mobile.Module.Abo.Features.SepaLastschrift;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Services.Background;
using static Prinevik.Mobile.Module.Abo.AboModuleToken;

namespace Prinevik.Mobile.Module.Abo.Extensions
{
    /// <summary>
    /// Enthält Extension-Methoden für das Abo-Modul.
    /// </summary>
    public static class AboModuleExtensions
    {
        /// <summary>
        /// Registriert die Komponenten des AboModules im MauiAppBuilder.
        /// </summary>
        /// <param name="builder"><see cref="MauiAppBuilder"/></param>
        /// <param name="modulConfig">Konfigurationsparameter</param>
        /// <returns><see cref="MauiAppBuilder"/></returns>
        public static MauiAppBuilder ConfigureAboModule(this MauiAppBuilder builder, ModulConfig modulConfig)
        {
            // Wraps the single config in an array so both overloads share one registration path.
            return builder.ConfigureAboModule([modulConfig]);
        }

        /// <summary>
        /// Registriert die Komponenten des AboModules im MauiAppBuilder.
        /// </summary>
        /// <param name="builder"><see cref="MauiAppBuilder"/></param>
        /// <param name="modulConfigs">Konfigurationsparameter</param>
        /// <returns><see cref="MauiAppBuilder"/></returns>
        public static MauiAppBuilder ConfigureAboModule(this MauiAppBuilder builder, ModulConfig[] modulConfigs)
        {
            // Configs are handled in array order, and a name given twice runs its case twice,
            // repeating the same registrations.
            foreach (var config in modulConfigs)
            {
                // Every config is stored before the switch, including ones whose name matches no
                // case.
                ModulConfigService.AddConfig(config);

                switch (config.ModulName)
                {
                    case AboTicket.Token:
                        // Ticket-Übersicht
                        builder.Services.AddSingletonWithShellRoute<TicketArchivUebersichtView, TicketArchivUebersichtViewModel>("TicketArchivUebersichtView");

                        builder.Services.AddSingletonWithShellRoute<AboTicketUebersichtView, AboTicketUebersichtViewModel>("AboTicketUebersichtView");
                        // Resolves whatever instance the container holds for the view model rather
                        // than constructing a new one for background initialization.
                        builder.Services.AddSingleton<IBackgroundInitializable>(sp => sp.GetRequiredService<AboTicketUebersichtViewModel>());

                        // Ticket-Detail
                        builder.Services.AddTransientWithShellRoute<AboTicketView, AboTicketViewModel>("AboTicketView");

                        builder.Services.AddTransientWithShellRoute<AboVerknuepfenView, AboVerknuepfenViewModel>("AboVerknuepfenView");

                        // Services
                        if (!config.FeatureTokens.Contains(AboTicket.Features.GRPC))
                        {
                            builder.Services.AddSingleton<ITicketHandler, AboService>();
                        }
                        break;

                    // The contract case registers the master data service and both contract pages;
                    // it reads no feature tokens.
                    case AboVertrag.Token:
                        // Services
                        builder.Services.AddSingleton<IAboStammdatenService, AboStammdatenService>();

                        builder.Services.AddSingletonWithShellRoute<AboVertragVerwaltungView, AboVertragVerwaltungViewModel>("AboVertragVerwaltungView");
                        // As above, forwards IBackgroundInitializable to the registered contract
                        // overview view model instance.
                        builder.Services.AddSingleton<IBackgroundInitializable>(sp => sp.GetRequiredService<AboVertragVerwaltungViewModel>());

                        builder.Services.AddTransientWithShellRoute<AboVertragView, AboVertragViewModel>("AboVertragView");

                        break;

                    // IProduktService is registered for every sales config, whatever its feature
                    // tokens.
                    case AboVerkauf.Token:
                        // Services
                        builder.Services.AddSingleton<IProduktService, ProduktService>();

                        // Only with TicketVerkauf are the selection, checkout and SEPA direct
                        // debit pages registered as transient routes.
                        if (config.FeatureTokens.Contains(AboVerkauf.Features.TicketVerkauf))
                        {
                            // Ticketauswahl / Produktverwaltung
                            builder.Services.AddTransientWithShellRoute<AboTicketVerkaufView, AboTicketVerkaufViewModel>("AboTicketVerkaufView");

                            // Produktuebersicht / Checkout
                            builder.Services.AddTransientWithShellRoute<AboCheckoutView, AboCheckoutViewModel>("AboCheckoutView");

                            // Sepa Lastschrift
                            builder.Services.AddTransientWithShellRoute<SepaLastschriftView, SepaLastschriftViewModel>("SepaLastschriftView");
                        }
                        break;
                }
            }

            // Freischalten oder Reaktivieren eines Tickets
            builder.Services.AddSingleton<TicketRepository>();

            // Services
            builder.Services.AddSingleton<AboOnlineService>();

            // Returns the same builder so calls can be chained.
            return builder;
        }
    }
}
