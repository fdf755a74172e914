/*
 * Checks the app's base layers against real inputs and test doubles: the mobile settings file, the
 * SQLite repository, the mapping of the server's account tickets, and the headers of the RPC
 * client. The settings and ticket tests swap platform or gRPC dependencies for small classes at
 * the end of the file, or for seams set through TestSeams. The RPC test instead starts a local
 * ASP.NET Core server and checks what the client actually sends. Each test creates its own temp
 * folder through NewFolder, so files copied or written by one test are never seen by another.
 */
using System.Text;
using Briraria.Sqlite.Infrastructure;
using Dralelin.Communication;
using Dralelin.Maas.Service.Tickets;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.Maui.Storage;
using Prinevik;
using Prinevik.Mobile.Features.Config;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Interfaces;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.MaaS.Services;
using Prinevik.Mobile.Services.Rpc;
using Xunit;
using static Tests.App.TestSeams;

namespace Tests.App;

/// <summary>The app's base parts the jobs rest on: the settings file, the SQLite repository, the tickets of the account, the RPC client's login headers.</summary>
public class BaseTests
{
    [Fact]
    public void TheSettingsFileIsCopiedFromTheAppPackageAndReadAndWithoutItEveryDefaultApplies()
    {
        // The app data folder is where MobileConfig places its copy of the packaged settings file;
        // the XML below repeats UpdateUrl on purpose.
        string appData = NewFolder();
        var config = NewMobileConfig(appData, Task.FromResult<Stream>(new MemoryStream(Encoding.UTF8.GetBytes(
            "<configuration><appSettings><add key=\"UpdateUrl\" value=\"https://a.example/\" /><add key=\"UpdateUrl\" value=\"https://b.example/\" />" +
            "<add key=\"UpdateIntervalMin\" value=\"15\" /><add key=\"DisableProxy\" value=\"true\" /><add key=\"Leer\" value=\"\" /></appSettings></configuration>"))));

        // With a duplicated key, Get returns the first value in document order, not the last.
        Assert.Equal("https://a.example/", config.Get("UpdateUrl"));
        Assert.Equal(15, config.GetInt("UpdateIntervalMin"));
        Assert.True(config.GetBool("DisableProxy", false));
        // The key exists with an empty value, so "" is returned and the default "x" is not used.
        Assert.Equal("", config.Get("Leer", "x"));
        // An absent key gives null from Get and GetInt, and the caller's default wherever one is
        // passed.
        Assert.Null(config.Get("MandantId"));
        Assert.Null(config.GetInt("MandantId"));
        Assert.Equal("100", config.Get("MandantId", "100"));
        Assert.True(config.GetBool("MandantId", true));
        // Reading the copied file through ApplicationConfig proves that the package asset was
        // written into the app data folder as Dorlelia.config. GetAll keeps every duplicate in
        // order.
        Assert.Equal(["https://a.example/", "https://b.example/"], new ApplicationConfig(Path.Combine(appData, "Dorlelia.config")).GetAll("UpdateUrl"));

        // Opening the package asset fails here. The test expects no exception and a config in
        // which every lookup falls back; a fresh folder keeps the earlier copy out of reach.
        var withoutFile = NewMobileConfig(NewFolder(), Task.FromException<Stream>(new FileNotFoundException()));
        Assert.Null(withoutFile.Get("UpdateUrl"));
        Assert.Equal(10, withoutFile.GetInt("UpdateIntervalMin", 10));
    }

    [Fact]
    public void TheRepositoryCreatesItsDatabaseOnceWritesWithParametersAndReadsNullsBack()
    {
        // The database file is created inside a fresh folder, so no tables exist yet.
        using var repo = new SqliteRepository(Path.Combine(NewFolder(), "Test.DB3"), null!, false, new object());
        repo.CreateDatabaseAndExecute("CREATE TABLE [Ticket] ([Id] int, [Name] nvarchar(254), [Preis] int);");
        // A second call with a conflicting schema must not throw. The three-column table stays, as
        // the SELECT with Preis below shows.
        repo.CreateDatabaseAndExecute("CREATE TABLE [Ticket] ([Id] int);");
        const string insert = "INSERT INTO [Ticket] VALUES (@id, @name, @preis)";
        // The quotes in the name reach the column unchanged because the value goes in as a
        // parameter.
        repo.ExecuteNonQuery(insert, new SqliteParameter("id", 1), new SqliteParameter("name", "Wochenkarte 'Zone 1'"), new SqliteParameter("preis", 1250));
        // DBNull.Value writes SQL NULL into both columns.
        repo.ExecuteNonQuery(insert, new SqliteParameter("id", 2), new SqliteParameter("name", DBNull.Value), new SqliteParameter("preis", DBNull.Value));

        // SQLite returns integers as Int64, so the mapper reads long. A NULL comes back as null
        // through GetValueOrDefault<string> and through GetValue<long?>.
        var tickets = repo.GetList("SELECT [Id], [Name], [Preis] FROM [Ticket] ORDER BY [Id]",
            row => (row.GetValue<long>(0), row.GetValueOrDefault<string>(1), row.GetValue<long?>(2)));
        const string byId = "SELECT [Preis] FROM [Ticket] WHERE [Id] = @id";

        Assert.True(repo.IsDatabaseAvailable());
        Assert.Equal([(1L, "Wochenkarte 'Zone 1'", 1250L), (2L, null, null)], tickets);
        Assert.Equal(1250L, repo.GetItem(byId, row => row.GetValue<long>(0), new SqliteParameter("id", 1)));
        // No row has id 3, so GetItem yields null for the nullable mapping.
        Assert.Null(repo.GetItem(byId, row => row.GetValue<long?>(0), new SqliteParameter("id", 3)));
        // Row 2 holds NULL in Preis, and reading it as non-nullable long must raise an
        // InvalidOperationException or a type derived from it.
        Assert.ThrowsAny<InvalidOperationException>(() => repo.GetItem(byId, row => row.GetValue<long>(0), new SqliteParameter("id", 2)));
    }

    [Fact]
    public async Task TheAccountsServerTicketsBecomeTicketResultsInLocalTimeWithBarcodeAndHolderAndOnesWithoutBarcodeAreLeftOut()
    {
        // The end of validity is fixed in UTC; every expected time below goes through ToLocalTime,
        // so the test holds in any time zone.
        var gueltigBis = new DateTime(2030, 5, 31, 22, 0, 0, DateTimeKind.Utc);
        var mitInhaber = ServerTicket(1, gueltigBis);
        mitInhaber.TicketHolder = new TicketHolder { Firstname = "Erika", Lastname = "Muster", DateOfBirth = Timestamp.FromDateTime(new DateTime(1980, 2, 1, 0, 0, 0, DateTimeKind.Utc)), CustomerId = 7 };
        // A ticket without static ticket data has no barcode and must not appear among the
        // results.
        var ohneBarcode = ServerTicket(3, gueltigBis);
        ohneBarcode.StaticTicketData = null;
        // Tickets from both contracts are flattened into one list in server order; ticket 3 is the
        // one to be dropped.
        var client = new FakeTicketClient(new AccountTicketsReply { Contracts = { new AccountContractTickets { Tickets = { mitInhaber, ServerTicket(2, gueltigBis) } }, new AccountContractTickets { Tickets = { ohneBarcode } } } });

        // GetTickets asks FakeAuthorization for headers built from the account and passes them to
        // the client call.
        var tickets = await new TicketsGrpcService(client, new FakeAuthorization()).GetTickets(new Account { LoginName = "erika@example.org" });

        // The "user" header proves that the headers from CreateHeaderAsync reached the gRPC call.
        Assert.Equal("erika@example.org", client.Headers!.GetValue("user"));
        Assert.Equal([1, 2], tickets.Select(t => t.ProduktId));
        // The start comes from ValidFrom, one month before the end: 2030-04-30 22:00 UTC,
        // converted to local time.
        Assert.Equal((gueltigBis.AddMonths(-1).ToLocalTime(), gueltigBis.ToLocalTime(), "Wochenkarte", "B"), (tickets[0].BerGueltigkeitsBeginn, tickets[0].BerGueltigkeitsEnde, tickets[0].ProduktBezeichnung, tickets[0].PreisStufe));
        Assert.Equal(Encoding.UTF8.GetBytes("TICKET|1"), tickets[0].StaticTicketData.BarcodeContent);
        // The bytes of BarcodeImagePng arrive unchanged in the property BarcodeImagePngBase64.
        Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, tickets[0].StaticTicketData.BarcodeImagePngBase64!);
        Assert.Equal(("Erika", "Muster", new DateTime(1980, 2, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), (int?)7),
            (tickets[0].TicketHolder!.Vorname, tickets[0].TicketHolder!.Nachname, tickets[0].TicketHolder!.Geburtsdatum, tickets[0].TicketHolder!.Kundennummer));
        // Ticket 2 was built without a holder, so its TicketHolder stays null instead of being an
        // empty object.
        Assert.Null(tickets[1].TicketHolder);
        Assert.Equal(("Hbf - Ost", "101", "Zentrum"), (tickets[1].Relation.Name, tickets[1].Relation.StartTarifgebiet, tickets[1].Relation.StartTarifgebietName));
    }

    [Fact]
    public async Task AServerTicketWithoutTravelRelationIsKeptWithoutRelationAndTheOthersStay()
    {
        var gueltigBis = new DateTime(2030, 5, 31, 22, 0, 0, DateTimeKind.Utc);
        var ohneRelation = ServerTicket(2, gueltigBis);
        // Only the relation is removed; the barcode stays, so this ticket must still be mapped.
        ohneRelation.TravelRelation = null;
        var client = new FakeTicketClient(new AccountTicketsReply { Contracts = { new AccountContractTickets { Tickets = { ServerTicket(1, gueltigBis), ohneRelation } } } });

        var tickets = await new TicketsGrpcService(client, new FakeAuthorization()).GetTickets(new Account { LoginName = "erika@example.org" });

        Assert.Equal([1, 2], tickets.Select(t => t.ProduktId));
        Assert.Equal("Hbf - Ost", tickets[0].Relation.Name);
        // A missing relation gives a null Relation, not a dropped ticket.
        Assert.Null(tickets[1].Relation);
    }

    [Fact]
    public async Task TheRpcClientSendsTheStoredAccountsLoginToUpdateUrlModuleMethod()
    {
        // The request handler fills both values, and the assertions read them after the call
        // returns.
        Dictionary<string, string>? headers = null;
        string? path = null;
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the OS choose a free port; server.Urls gives the real address only after
        // StartAsync.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        await using var server = builder.Build();
        // Run with a delegate answers every request with the same handler, whatever the path.
        server.Run(async http =>
        {
            (path, headers) = (http.Request.Path.Value, http.Request.Headers.ToDictionary(h => h.Key, h => h.Value.ToString()));
            http.Response.ContentType = "application/octet-stream";
            await http.Response.Body.WriteAsync("ok"u8.ToArray());
        });
        await server.StartAsync();
        string configFile = Path.Combine(NewFolder(), "app.config.xml");
        // The client's base URL comes only from UpdateUrl in this file, with "/dralelin/"
        // appended.
        File.WriteAllText(configFile, $"<configuration><appSettings><add key=\"UpdateUrl\" value=\"{server.Urls.First()}/dralelin/\" /></appSettings></configuration>");
        var account = new Account { LoginName = "erika@example.org", ClearPassword = "geheim", MandantId = 7 };

        // The account reaches the client only through StoredAccount, which GetStoredData<Account>
        // returns.
        var rpc = new RpcService(new ApplicationConfig(configFile), Seam<ISystemInfo>(("get_SerialNumber", "4711")), new StoredAccount(account));
        var answer = await rpc.GetRpcClient().GetAsync<byte[]>("FileListRequest", "GetFileList", [], new NameValueCollection());

        Assert.Equal("ok"u8.ToArray(), answer);
        // The request path is UpdateUrl's path followed by module and method, each as its own
        // segment.
        Assert.Equal("/dralelin/FileListRequest/GetFileList", path);
        // The login name is URL-encoded ("@" becomes "%40"), and MandantId 7 is sent as text.
        // AuthenticationType and Api are fixed values.
        Assert.Equal(["erika%40example.org", "geheim", "7", "SessionCookie", "DralelinRest"],
            new[] { "UserName", "Password", "MandantId", "AuthenticationType", "Api" }.Select(name => headers!.GetValueOrDefault(name)));
    }

    /// <summary>
    /// Builds a valid server ticket: valid and bought one month before gueltigBis, with barcode
    /// text "TICKET|" plus the id, and one shared relation. Tests remove parts of it to test the
    /// mapping.
    /// </summary>
    private static global::Dralelin.Maas.Service.Tickets.Ticket ServerTicket(int produktId, DateTime gueltigBis) => new()
    {
        ProductId = produktId, ProductName = "Wochenkarte", PriceTier = "B", PriceInCent = 1250,
        ValidFrom = Timestamp.FromDateTime(gueltigBis.AddMonths(-1)), ValidUntil = Timestamp.FromDateTime(gueltigBis), PurchaseTime = Timestamp.FromDateTime(gueltigBis.AddMonths(-1)),
        StaticTicketData = new StaticTicketData { BarcodeContent = ByteString.CopyFromUtf8("TICKET|" + produktId), BarcodeImagePng = ByteString.CopyFrom(0x89, 0x50, 0x4E, 0x47) },
        TravelRelation = new TravelRelationDescription { TravelRelationName = "Hbf - Ost", StartAreaCode = "101", StartAreaName = "Zentrum" },
    };

    private static MobileConfig NewMobileConfig(string appData, Task<Stream> asset)
    {
        // The seam must be set before MobileConfig is built, so that its access to the package
        // file and to the app data folder uses these values.
        SetSeam(typeof(FileSystem), Seam<IFileSystem>(("get_AppDataDirectory", appData), ("OpenAppPackageFileAsync", asset)));
        return new MobileConfig("ReleaseKundeProd.config.xml");
    }

    /// <summary>
    /// Each call gives a new, unique folder under the temp directory.
    /// </summary>
    private static string NewFolder() => Directory.CreateTempSubdirectory("BaseTests-").FullName;

    /// <summary>The server's ticket service: answers with the given tickets and keeps the headers of the call.</summary>
    private sealed class FakeTicketClient(AccountTicketsReply reply) : ProtoTicket.ProtoTicketClient
    {
        /// <summary>
        /// Stays null until GetAccountTicketsAsync has been called.
        /// </summary>
        public Metadata? Headers { get; private set; }

        /// <summary>
        /// Stores the headers it is given and returns an already completed call with the prepared
        /// reply and a success status.
        /// </summary>
        public override AsyncUnaryCall<AccountTicketsReply> GetAccountTicketsAsync(Empty request, Metadata? headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            Headers = headers;
            return new AsyncUnaryCall<AccountTicketsReply>(Task.FromResult(reply), Task.FromResult(new Metadata()), () => Status.DefaultSuccess, () => new Metadata(), () => { });
        }
    }

    private sealed class FakeAuthorization : IAuthorization
    {
        public Task<Metadata> CreateHeaderAsync(Account account) => Task.FromResult(new Metadata { { "user", account.LoginName! } });
    }

    private sealed class StoredAccount(Account account) : IDataProvider
    {
        /// <summary>
        /// Hands out the account only when T is a type the account can be cast to; otherwise it
        /// returns the default.
        /// </summary>
        public Task<T> GetStoredData<T>() => Task.FromResult(account is T stored ? stored : default!);
        public void RemoveStoredData<T>() { }
        public Task SetStoredData<T>(T data) => Task.CompletedTask;
    }
}
