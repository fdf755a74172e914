extern alias server;
using Google.Protobuf.WellKnownTypes;
using S = server::DralelinServer;

namespace Tests.App;

/// <summary>What a test puts on the stand-in server before the app meets it, shaped as the server's own purchase makes it.</summary>
public static class ServerData
{
    /// <summary>A SEPA contract of the account for one product, held by Erika Mustermann.</summary>
    public static S.ServerContract AddContract(S.ServerState state, S.ServerAccount account, int vertragId, DateTime beginn,
        int preisInCent = 4900, int produktId = 101, string produkt = "Deutschland-Ticket")
    {
        var vertrag = new S.ServerContract
        {
            VertragId = vertragId, AccountId = account.Id, Kundennummer = account.Kundennummer!.Value, Beginn = beginn, RestPreisInCent = preisInCent,
            Item = new() { ProduktId = produktId, ProduktBeschreibung = produkt, PreisInCent = preisInCent },
            Inhaber = new() { Firstname = "Erika", Lastname = "Mustermann", DateOfBirth = Timestamp.FromDateTime(new DateTime(1980, 4, 12, 0, 0, 0, DateTimeKind.Utc)) },
            Zahlungsmittel = new() { KundenNummer = account.Kundennummer.Value, ZahlungsmittelGruppe = "SEPA", Sepa = new() { Iban = "DE02120300000000202051" } },
        };
        lock (state) state.Contracts.Add(vertrag);
        return vertrag;
    }
}
