// Stand-in for the company's server (not part of the product): a small ASP.NET Core program on loopback that serves
// the app's gRPC (MaaS) calls over h2c and its XML RPC paths over HTTP/1.1, with real state in memory.
// Start: dotnet run --project stubs/DralelinServer   (ports in DralelinServer.json; e.g. "-- --GrpcPort 6001" overrides)
// Tests: await using var server = await DralelinServerHost.StartAsync(0, 0); then server.GrpcAddress / server.RpcAddress.
using System.Net;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace DralelinServer;

public sealed class DralelinServerHost : IAsyncDisposable
{
    private readonly WebApplication app;

    private DralelinServerHost(WebApplication app, ServerState state, int grpcPort, int rpcPort)
    {
        this.app = app;
        State = state;
        GrpcPort = grpcPort;
        RpcPort = rpcPort;
    }

    /// <summary>Accounts, contracts, sent mails, PSP payments (<see cref="ServerState.MarkPaid"/>) and the rest.</summary>
    public ServerState State { get; }
    public int GrpcPort { get; }
    public int RpcPort { get; }
    /// <summary>For the app's setting GrpcServiceAddress.</summary>
    public string GrpcAddress => $"http://127.0.0.1:{GrpcPort}";
    /// <summary>For the app's setting UpdateUrl (it ends in "/").</summary>
    public string RpcAddress => $"http://127.0.0.1:{RpcPort}/";

    /// <summary>Starts the server on loopback; port 0 takes a free port. The data folder defaults to the one beside the program.</summary>
    public static async Task<DralelinServerHost> StartAsync(int grpcPort, int rpcPort, string? dataFolder = null, bool requireActivation = true)
    {
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var state = new ServerState(dataFolder ?? Path.Combine(AppContext.BaseDirectory, "data")) { RequireActivation = requireActivation };
        builder.Services.AddSingleton(state);
        builder.Services.AddSingleton<RpcEndpoints>();
        builder.Services.AddGrpc();
        ListenOptions? grpcListen = null, rpcListen = null;
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            kestrel.Listen(IPAddress.Loopback, grpcPort, listen => (grpcListen = listen).Protocols = HttpProtocols.Http2);
            kestrel.Listen(IPAddress.Loopback, rpcPort, listen => (rpcListen = listen).Protocols = HttpProtocols.Http1);
        });
        var app = builder.Build();
        app.MapGrpcService<MetadataService>();
        app.MapGrpcService<AccountService>();
        app.MapGrpcService<TicketService>();
        app.MapGrpcService<VertragService>();
        app.MapGrpcService<VertragVerwaltungService>();
        app.MapGrpcService<ProduktAngebotService>();
        app.MapGrpcService<PaymentService>();
        app.MapGrpcService<WarenkorbServiceImpl>();
        app.MapGrpcService<ReceiptService>();
        app.MapGrpcService<FavoritenService>();
        var rpc = app.Services.GetRequiredService<RpcEndpoints>();
        app.MapGet("/psp/{kind}/{id}", (string kind, string id) => rpc.PspPage(kind, id));
        app.MapMethods("/{module}/{method}", ["GET", "POST", "PUT", "DELETE"], rpc.Handle);
        await app.StartAsync();

        // Kestrel writes the bound port back into the listen options (port 0 = a free one).
        var host = new DralelinServerHost(app, state, grpcListen!.IPEndPoint!.Port, rpcListen!.IPEndPoint!.Port);
        state.RpcBaseUrl = host.RpcAddress;
        return host;
    }

    public async ValueTask DisposeAsync()
    {
        await app.StopAsync();
        await app.DisposeAsync();
    }

    public static async Task Main(string[] args)
    {
        var settings = new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "DralelinServer.json"))
            .AddCommandLine(args)
            .Build();
        await using var host = await StartAsync(settings.GetValue<int>("GrpcPort"), settings.GetValue<int>("RpcPort"),
            Path.Combine(AppContext.BaseDirectory, settings["DataFolder"] ?? "data"), settings.GetValue("RequireActivation", true));
        Console.WriteLine($"DralelinServer (stand-in): gRPC {host.GrpcAddress}  XML RPC {host.RpcAddress}  (Ctrl+C stops)");
        // the mailbox of the addresses the server writes to: shown here (tests read State.SentMails)
        host.State.SentMails.CollectionChanged += (_, e) => { foreach (SentMail m in e.NewItems!) Console.WriteLine($"mail to {m.To}: {m.Subject}\n  {m.Body}"); };
        await host.app.WaitForShutdownAsync();
    }
}
