/*
 * Wires the sales module into the MAUI app builder. The passed config is stored first. Only when
 * the config names the Verkauf module does the method register views and view models for tickets,
 * payment methods, cart and checkout, each with a shell route, plus the tariff repository. A
 * further set for manual ticket sales, completed purchases and favourites is added only when the
 * config also carries the Tarifverkauf feature token. Profile options go into the static settings
 * registry along the way, and a background account verification service is registered for every
 * config.
 */
namespace Prinevik.Mobile.Module.Tickets.Extensions;

using CommunityToolkit.Maui;

using Features.Tickets;

using Models;

using Services;

using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Module.Features.Favoriten;
using Prinevik.Mobile.Module.Features.Zahlungsmethode;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Module.Tarife.Features.Checkout;
using Prinevik.Mobile.Module.Tarife.Features.ManuellerTicketVerkauf;
using Prinevik.Mobile.Module.Tarife.Features.Purchases;
using Prinevik.Mobile.Module.Tarife.Features.TicketAuswahl;
using Prinevik.Mobile.Module.Tarife.Features.TicketVerkauf;
using Prinevik.Mobile.Module.Tarife.Features.Warenkorb;
using Prinevik.Mobile.Module.Tarife.Services;
using Prinevik.Mobile.Services.Customer;
using Prinevik.Services.Background;

using static Prinevik.Mobile.Module.Tickets.VerkaufModuleToken.Verkauf;

public static class VerkaufExtensions
{
    public static MauiAppBuilder ConfigureVerkaufsModule(
        this MauiAppBuilder builder, ModulConfig modulConfig)
    {
        // Runs before the switch, so the config is stored even when its module name matches no
        // case and nothing else of the module gets registered.
        ModulConfigService.AddConfig(modulConfig);

        switch (modulConfig.ModulName)
        {
            // Any other module name skips every registration in this block; only the background
            // service after the switch is still added.
            case VerkaufModuleToken.Verkauf.Token:
                // Abo-Tickets
                builder.Services.AddSingletonWithShellRoute<TicketUebersichtView, TicketUebersichtViewModel>(
                    nameof(TicketUebersichtView));


                //Payment Handler
                builder.Services.AddSingletonWithShellRoute<ZahlungsmethodeView, ZahlungsmethodeViewModel>(
                    nameof(ZahlungsmethodeView));

                SettingsOptionRegistry.RegisterOption<ZahlungsmethodeProfilOption>(OptionCategory.Sonstiges);
                builder.Services.AddSingleton<PaymentHandler>();

                // Einkaufswagen
                builder.Services.AddSingletonWithShellRoute<WarenkorbUebersichtView, WarenkorbUebersichtViewModel>(
                    nameof(WarenkorbUebersichtView));

                builder.Services.AddTransientWithShellRoute<CheckoutView, CheckoutViewModel>(
                    nameof(CheckoutView));

                // Zahlungsauswahl
                builder.Services.AddSingletonWithShellRoute<CheckoutZahlartenView, CheckoutZahlartenViewModel>(
                    nameof(CheckoutZahlartenView));

                // Tarife
                builder.Services.AddSingleton<ITarifdatenRepository, TarifdatenRepository>();

                // The route "ManuellerTicketVerkaufView", which
                // TicketUebersichtViewModel.OnTicketKaufen navigates to, is registered only inside
                // this branch, because nameof yields exactly that string.
                if (modulConfig.FeatureTokens.Contains(Features.Tarifverkauf))
                {
                    // ManuellerTicketVerkauf
                    builder.Services.AddTransientWithShellRoute<ManuellerTicketVerkaufView,
                        ManuellerTicketVerkaufViewModel>(nameof(ManuellerTicketVerkaufView));

                    // TicketAuswahl
                    builder.Services.AddTransientWithShellRoute<TicketAuswahlView, TicketAuswahlViewModel>(
                        nameof(TicketAuswahlView));

                    // TicketVerkauf
                    builder.Services.AddTransientWithShellRoute<TicketVerkaufView, TicketVerkaufViewModel>(
                        nameof(TicketVerkaufView));

                    // Abgeschlossene Käufe
                    builder.Services
                        .AddTransientWithShellRoute<PurchasesDetailView, PurchasesDetailViewModel>(
                            nameof(PurchasesDetailView));

                    builder.Services
                        .AddSingletonWithShellRoute<TicketverkaeufeView, TicketverkaeufeViewModel>(
                            nameof(TicketverkaeufeView));
                    SettingsOptionRegistry.RegisterOption<TicketverkaeufeViewProfilOption>(OptionCategory.Sonstiges);

                    //Favoriten
                    builder.Services
                        .AddSingletonWithShellRoute<FavoritenProfilView, FavoritenProfilViewModel>(
                            nameof(FavoritenProfilView));

                    SettingsOptionRegistry.RegisterOption<FavoritenProfilOption>(OptionCategory.Sonstiges);
                }

                break;
        }

        // This sits outside the switch, so it is added for every module name. Returning the
        // builder lets configuration calls be chained.
        builder.Services.AddSingleton<IBackgroundInitializable, BackgroundAccountVerfication>();

        return builder;
    }
}
