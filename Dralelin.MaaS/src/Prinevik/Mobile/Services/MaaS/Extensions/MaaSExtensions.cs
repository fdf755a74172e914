/*
 * Registers the MaaS gRPC clients and the services built on them in the MAUI container, driven by
 * a ModulConfig. A transient options delegate sets the shared server address and channel options
 * from IAppConfig, and every client's configure callback resolves it. The feature config chooses
 * the IAuthorization and ITripHandler implementations. Each recognized feature token adds one or
 * two typed gRPC clients plus the service that wraps them. Every client gets call credentials from
 * GetCredentials, which attach client-id, api-key, api-version and device-id headers on each call,
 * so IMetadataService must be resolvable whenever a call is made.
 */
using CommunityToolkit.Maui.Core;
using Grpc.Core;
using Grpc.Net.Client;
using Grpc.Net.ClientFactory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Prinevik.Mobile.Extensions;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.Location;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.MaaS.Services;
using Prinevik.Mobile.Services.MaaS.Services.FahrplanHandler;
using Prinevik.Mobile.Services.Metadata;
using Prinevik.Mobile.Services.Payment;
using Prinevik.Mobile.Services.ProduktAngebot;
using Prinevik.Mobile.Services.Warenkorb;
using Prinevik.Models;

namespace Prinevik.Mobile.Services.MaaS.Extensions;

/// <summary>
/// Stateless static holder for the extension method; all configuration flows through the builder
/// and the passed ModulConfig.
/// </summary>
public static class MaaSExtensions
{

    /// <summary>
    /// Konfiguriert die MaaS Services in der MauiApp.
    /// </summary>
    public static MauiAppBuilder ConfigureMaaSServices(this MauiAppBuilder builder, ModulConfig modulConfig)
    {
        // The config is handed to ModulConfigService before any registration; the rest of this
        // method reads modulConfig directly.
        ModulConfigService.AddConfig(modulConfig);
        // Registered as a transient factory, so the server address is read from IAppConfig when a
        // gRPC client is configured, not while the builder is being filled. Every AddGrpcClient
        // below resolves and invokes this same delegate, so changing it affects all clients at
        // once.
        builder.Services.AddTransient<Action<GrpcClientFactoryOptions>>(provider =>
        {
            var appConfig = provider.GetRequiredService<IAppConfig>();
            return (GrpcClientFactoryOptions options) =>
            {
                // A missing GrpcServiceAddress falls back to an empty string, which the Uri
                // constructor rejects with a UriFormatException when a client is first configured.
                options.Address = new Uri(appConfig.Get("GrpcServiceAddress", string.Empty));
                // Grpc.Net.Client by default applies call credentials only on TLS channels; this
                // flag lets the headers added through AddCallCredentials also be sent over a plain
                // http address.
                options.ChannelOptionsActions.Add(channelOptions => channelOptions.UnsafeUseInsecureChannelCallCredentials = true);
            };
        });

        // If FeatureConfig is null or some other IFeatureConfig type, this method registers
        // neither IAuthorization nor ITripHandler. The enum properties are nullable, and a null
        // value matches no branch below either.
        if (modulConfig.FeatureConfig is MaaSFeatureConfig maaSFeatureConfig)
        {
            if (maaSFeatureConfig.AuthenticationType == AuthenticationType.UsernamePassword)
            {
                // Singleton: one authorization instance is shared by every consumer for the app's
                // lifetime.
                builder.Services.AddSingleton<IAuthorization, UsernamePasswordAutorization>();
            }
            else if (maaSFeatureConfig.AuthenticationType == AuthenticationType.SSO)
            {
                builder.Services.AddSingleton<IAuthorization, SSOAutorization>();
            }

            // The trip handler is chosen the same way: Trias and MentzMobility each map to their
            // handler as a singleton, and any other value registers nothing.
            if (maaSFeatureConfig.FahrplanProvider == FahrplanProvider.Trias)
            {
                builder.Services.AddSingleton<ITripHandler, TriasHandler>();
            }
            else if (maaSFeatureConfig.FahrplanProvider == FahrplanProvider.MentzMobility)
            {
                builder.Services.AddSingleton<ITripHandler, MentzHandler>();
            }
        }

        // Tokens are matched by exact, case-sensitive string comparison, and unknown tokens are
        // ignored without error. A token listed twice repeats its registrations, and for a single
        // resolution Microsoft.Extensions.DependencyInjection returns the last registered
        // implementation.
        foreach (var feature in modulConfig.FeatureTokens)
        {
            switch (feature)
            {
                case "Fahrplanauskunft":
                    {
                        // Every case uses this typed client pattern: the configure callback
                        // resolves the shared options delegate from the container and applies it,
                        // so each client gets the same address and channel settings.
                        builder.Services.AddGrpcClient<Dralelin.MaaS.Service.FahrplanAuskunft.FahrplanAuskunft.FahrplanAuskunftClient>((provider, options) =>
                        {
                            var optionBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            // Runs for each call: the services are resolved from the call's
                            // provider, and a fresh credentials delegate is built and awaited to
                            // fill the outgoing metadata. Because GetRequiredService is used, the
                            // call fails with an exception if IAppConfig, ISystemInfo or
                            // IMetadataService is not registered.
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        // ILocationService and the concrete FahrplanAuskunftGrpcService are two
                        // separate singleton registrations, so the container creates one instance
                        // for each and they share no state.
                        builder.Services.AddSingleton<ILocationService, FahrplanAuskunftGrpcService>();
                        builder.Services.AddSingleton<FahrplanAuskunftGrpcService>();
                    }
                    break;
                case "Customer":
                    {
                        // Uses the same options and credential wiring as the Fahrplanauskunft
                        // client; only the generated client type and the service bound to it
                        // differ.
                        builder.Services.AddGrpcClient<Dralelin.Maas.Service.Accounts.ProtoAccount.ProtoAccountClient>((provider, options) =>
                        {
                            var optionBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<Customer.ICustomerService, AccountGrpcService>();
                    }
                    break;
                case "Payment":
                    {
                        // The Payment client has identical wiring, with its credentials built per
                        // call like every other client in this switch.
                        builder.Services.AddGrpcClient<Dralelin.MaaS.Service.PaymentProvider.PaymentProvider.PaymentProviderClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<IPaymentProviderService, PaymentProviderGrpcService>();
                    }
                    break;
                case "Warenkorb":
                    {
                        // The Warenkorb client follows the shared pattern, and its credential
                        // callback resolves the same three services on every call.
                        builder.Services.AddGrpcClient<Dralelin.MaaS.Service.Warenkorb.WarenkorbService.WarenkorbServiceClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<IWarenkorbService, WarenkorbGrpcService>();
                    }
                    break;
                case "Tickets":
                    {
                        // The Tickets client is created by the client factory like the others, so
                        // its configure callback runs when the client is first built, not here.
                        builder.Services.AddGrpcClient<Dralelin.Maas.Service.Tickets.ProtoTicket.ProtoTicketClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<Ticket.ITicketService, TicketsGrpcService>();
                    }
                    break;
                case "Vertraege":
                    {
                        // This token registers two typed clients against the same address, one for
                        // MaasVertragServices and one for ProtoVertragVerwaltung, and each gets
                        // its own credential callback.
                        builder.Services.AddGrpcClient<Dralelin.Maas.Service.Abo.Vertrag.MaasVertragServices.MaasVertragServicesClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });
                        // Only the concrete type is registered, so consumers must request
                        // VertragGrpcService itself; no interface resolves to it.
                        builder.Services.AddSingleton<VertragGrpcService>();

                       builder.Services.AddGrpcClient<Dralelin.Maas.Service.Abo.Vertrag.ProtoVertragVerwaltung.ProtoVertragVerwaltungClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });
                        // This service is likewise registered only under its concrete type.
                        builder.Services.AddSingleton<VertragVerwaltungGrpcService>();
                    }
                    break;
                case "Receipt":
                    {
                        // The Receipt client uses the shared wiring; nothing here differs from the
                        // other single-client cases except the types.
                        builder.Services.AddGrpcClient<Dralelin.Maas.Service.Receipts.ProtoReceipt.ProtoReceiptClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<Receipt.IReceiptService, ReceiptGrpcService>();
                    }
                    break;
                case "Favoriten":
                    {
                        // The Favoriten client gets the same credential headers attached to each
                        // of its calls.
                        builder.Services.AddGrpcClient<Dralelin.MaaS.Service.KundenFavoriten.ProtoKundenFavoriten.ProtoKundenFavoritenClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });

                        builder.Services.AddSingleton<IFavoritenGrpcService, FavoritenGrpcService>();
                    }
                    break;
                case "Produktangebot":
                    {
                        // Registration order within the switch does not matter, since each case
                        // only adds descriptors that are resolved later.
                        builder.Services.AddGrpcClient<Dralelin.Maas.ProduktInfo.ProtoProduktAngebot.ProtoProduktAngebotClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });
                        builder.Services.AddSingleton<IProduktAngebotService, ProduktAngebotGrpcService>();
                    }
                    break;
                case "Metadata":
                    {

                        // The Metadata client also carries the credentials, and their api-version
                        // header comes from IMetadataService, the service this same case
                        // registers.
                        builder.Services.AddGrpcClient<Dralelin.Maas.Metadata.ProtoMetadata.ProtoMetadataClient>((provider, options) =>
                        {
                            var optionsBuilder = provider.GetRequiredService<Action<GrpcClientFactoryOptions>>();
                            optionsBuilder(options);
                        })
                        .AddCallCredentials(async (context, metadata, serviceProvider) =>
                        {
                            var appConfig = serviceProvider.GetRequiredService<IAppConfig>();
                            var systemInfo = serviceProvider.GetRequiredService<ISystemInfo>();
                            var metadataService = serviceProvider.GetRequiredService<IMetadataService>();
                            var appConfigBuilder = GetCredentials(appConfig, systemInfo, metadataService);
                            await appConfigBuilder(context, metadata, serviceProvider);
                        });
                        // This is the only registration of IMetadataService in this method. Every
                        // credential callback above resolves it with GetRequiredService, so
                        // without the Metadata token the container has to provide it some other
                        // way or each gRPC call fails.
                        builder.Services.AddSingleton<IMetadataService, MetadataService>();
                    }
                    break;
            }
        }
        // Returns the same builder so calls can be chained.
        return builder;
    }

    /// <summary>
    /// Captures the three services and returns the delegate invoked per call, which appends four
    /// headers to the outgoing metadata. Missing ClientId or ApiKey settings are sent as empty
    /// strings. The service provider argument is ignored because the services were already captured
    /// when the delegate was built.
    /// </summary>
    private static Func<AuthInterceptorContext, Grpc.Core.Metadata, IServiceProvider, Task> GetCredentials(IAppConfig appConfig, ISystemInfo systemInfo, IMetadataService metadataService)
    {
        return async (context, metadata, _) =>
        {
            metadata.Add("client-id", appConfig.Get("ClientId", string.Empty));
            metadata.Add("api-key", appConfig.Get("ApiKey", string.Empty));
            // The api-version value is asked for on every call rather than cached here.
            metadata.Add("api-version", metadataService.GetServerApiVersion());
            metadata.Add("device-id", systemInfo.SerialNumber);
            // Nothing is actually awaited; this line only keeps the async lambda's signature, and
            // the delegate completes synchronously.
            await Task.CompletedTask;
        };
    }
}
