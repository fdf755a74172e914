/*
 * Runs the app's TicketHandler against an in-process server over a real gRPC channel. One account
 * with one contract is put on the server. GetAboDaten must merge the account's tickets with the
 * contract details into a single customer record. It must also store that record through
 * TicketRepository in a temporary folder, which the test reads back by login name.
 */
extern alias server;
using Grpc.Net.Client;
using Dralelin.Maas.Service.Abo.Vertrag;
using Dralelin.Maas.Service.Tickets;
using Prinevik;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Abo.Services;
using Prinevik.Mobile.Module.Tickets.Services;
using Prinevik.Mobile.Paths;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.MaaS.Authorization;
using Prinevik.Mobile.Services.MaaS.Services;
using Prinevik.Mobile.Services.Payment.Domain;
using Xunit;
using DralelinServerHost = server::DralelinServer.DralelinServerHost;
using S = server::DralelinServer;

namespace Tests.App;

/// <summary>The Tickets tab's ticket handler (the app's ITicketHandler) against the stand-in server.</summary>
public class TicketsTests
{
    [Fact]
    public async Task TheAccountsTicketsAndItsContractsDetailsBecomeOneListThatIsKeptOnTheDevice()
    {
        await using var server = await DralelinServerHost.StartAsync(0, 0);
        var erika = new S.ServerAccount { Id = 1, LoginName = "erika@example.org", Password = "Geheim1!", Aktiviert = true, Kundennummer = 7 };
        server.State.Accounts.Add(erika);
        ServerData.AddContract(server.State, erika, 42, DateTime.Today.AddMonths(-2));
        string folder = Directory.CreateTempSubdirectory("TicketsTests-").FullName;
        // ApplicationConfig reads this file, and an appSettings section with no entries is enough
        // for this test.
        File.WriteAllText(Path.Combine(folder, "app.config.xml"), "<configuration><appSettings /></configuration>");
        var channel = GrpcChannel.ForAddress(server.GrpcAddress);
        var repository = new TicketRepository(new TransNummerRepository(), new TerminalPaths(folder));
        var handler = new TicketHandler(new TicketsGrpcService(new ProtoTicket.ProtoTicketClient(channel), new UsernamePasswordAutorization()), repository,
            new VertragGrpcService(new MaasVertragServices.MaasVertragServicesClient(channel), new UsernamePasswordAutorization()), new ApplicationConfig(Path.Combine(folder, "app.config.xml")));
        // Kundennummer is a string on the app side, while the server account holds the number 7.
        var account = new Account { LoginName = "erika@example.org", ClearPassword = "Geheim1!", Kundennummer = "7" };

        var kunde = Assert.Single(await handler.GetAboDaten(account)).AboKunde;

        var vertrag = Assert.Single(kunde.Vertraege);
        // These values trace back to AddContract's defaults. The first name Erika comes from the
        // contract holder, since the server account has no name set, and 4900 comes from
        // RestPreisInCent.
        Assert.Equal(("Erika", 42, true, 4900, "Deutschland-Ticket"), (kunde.Vorname, vertrag.AboVertragId, vertrag.HasVertragsDetails, vertrag.RestpreisInCent, vertrag.ProduktBezeichnung));
        Assert.Equal((PaymentMethodType.SEPA, "DE02120300000000202051"), (vertrag.Payment.PaymentMethodTyp, vertrag.Payment.Identification));
        // The contract began two months ago, so its single ticket is expected to be valid today.
        Assert.True(Assert.Single(vertrag.Tickets).IsGueltig);
        // Reading the repository afterwards shows that GetAboDaten stored its result on the device
        // under the login name.
        var gespeichert = Assert.Single(Assert.Single(repository.GetAboDaten(account.LoginName)).AboKunde.Vertraege);
        Assert.Equal(("Deutschland-Ticket", 42), (gespeichert.ProduktBezeichnung, Assert.Single(gespeichert.Tickets).Vertragsnummer));
    }
}
