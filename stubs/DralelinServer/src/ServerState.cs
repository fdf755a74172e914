// Stand-in for the company's server (not part of the product): the server's state, held in memory.
// Start data (offers, vouchers, existing customers, version policy) comes from data/startdaten.json;
// the updater's files from data/files (every *.sql becomes a SQLite <name>.DB3, each file is served zipped).
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using Dralelin.Maas;
using Dralelin.Maas.Service.Abo.Zahlungsmittel;
using Dralelin.Maas.Service.Tickets;
using Dralelin.MaaS.Service.KundenFavoriten;
using Dralelin.MaaS.Service.Warenkorb;
using Dralelin.Modules.FileListRequest;
using Microsoft.Data.Sqlite;
using PaymentMethod = Dralelin.MaaS.Service.PaymentProvider.PaymentMethod;

namespace DralelinServer;

public sealed class ServerAccount
{
    public int Id { get; init; }
    public required string LoginName { get; init; }
    public required string Password { get; set; }
    public string? Vorname { get; set; }
    public string? Nachname { get; set; }
    /// <summary>Set by the link in the registration mail.</summary>
    public bool Aktiviert { get; set; }
    /// <summary>A deactivated (deleted) account can no longer log in.</summary>
    public bool Deaktiviert { get; set; }
    public string? AktivierungsToken { get; set; }
    /// <summary>The customer number is given with the first saved profile (or a registration code).</summary>
    public int? Kundennummer { get; set; }
    public Person? Profil { get; set; }
    public List<VerbindungFavorit> Favoriten { get; } = [];
}

/// <summary>What the server would have sent by mail (a test reads it instead of a mailbox).</summary>
public sealed record SentMail(string To, string Subject, string Body, string? Link = null, string? NewPassword = null);

public sealed class ServerContract
{
    public int VertragId { get; init; }
    public int AccountId { get; init; }
    public int Kundennummer { get; init; }
    public required WarenkorbItem Item { get; init; }
    public DateTime Beginn { get; init; }
    public DateTime? KuendigungsDatum { get; set; }
    public string? KuendigungsGrund { get; set; }
    public required ProtoVertragZahlungsmittel Zahlungsmittel { get; set; }
    public DateTime? ZahlungsmittelGeaendert { get; set; }
    public TicketHolder? Inhaber { get; init; }
    public int RestPreisInCent { get; init; }
    public string? ZahlungsAnteil { get; init; }
}

/// <summary>A payment at the PSP: unpaid until a test marks it paid.</summary>
public sealed class PspPayment
{
    public required string Id { get; init; }
    public int AccountId { get; init; }
    public int BetragInCent { get; init; }
    public bool Paid { get; set; }
    public required string RedirectUrl { get; init; }
}

/// <summary>A payment method registered at the PSP: PENDING until a test completes the registration.</summary>
public sealed class PspPaymentMethod
{
    public required string Kundennummer { get; init; }
    public required PaymentMethod Method { get; init; }
    public required string RedirectUrl { get; init; }
    public string? UrlSuccess { get; init; }
}

public sealed class Cart
{
    public required string Id { get; init; }
    public int AccountId { get; init; }
    public string? PaymentId { get; init; }
    public bool Abgeschlossen { get; set; }
}

public sealed class PurchaseRecord
{
    public required string CartId { get; init; }
    public int AccountId { get; init; }
    public DateTime Zeitpunkt { get; init; }
    public List<Ticket> Tickets { get; } = [];
    public bool BelegVersendet { get; set; }
}

public sealed record Angebot(int AngebotId, int ProduktId, int KuendigenBisMonatstag);

public sealed class Gutschein
{
    public required string Code { get; init; }
    public int[] AngebotIds { get; init; } = [];
    public string FirmenName { get; init; } = "";
    public string Typ { get; init; } = "Firma";
    public string ZahlungsAnteil { get; init; } = "";
    public int RestPreisInCent { get; init; }
    public bool Verbraucht { get; set; }
}

public sealed record Bestandskunde(string RegistrierungsCode, string Vorname, string Nachname, DateTime Geburtsdatum,
    string Strasse, string Hausnummer, string Postleitzahl, string Ort, string Land);

public sealed class VersionPolicy
{
    public string ServerApiVersion { get; set; } = "1.0.0";
    /// <summary>Clients sending a lower "api-version" header are outdated.</summary>
    public string MinApiVersion { get; set; } = "1.0.0";
    public string LatestAppVersion { get; set; } = "1.0.0";
    public string AndroidStoreLink { get; set; } = "";
    public string IosStoreLink { get; set; } = "";
}

public sealed class Einstellungen
{
    public int BestellenBisMonatstag { get; set; }
    public int BestellungMaxMonateImVoraus { get; set; }
    public int KuendigenBisMonatstag { get; set; }
}

public sealed class StartDaten
{
    public VersionPolicy Version { get; set; } = new();
    public Einstellungen Einstellungen { get; set; } = new();
    public List<Angebot> Angebote { get; set; } = [];
    public List<Gutschein> Gutscheine { get; set; } = [];
    public List<Bestandskunde> Bestandskunden { get; set; } = [];
}

/// <summary>A product row of the tariff database, as the server reads it for tickets.</summary>
public sealed record TarifProdukt(int Id, string Bezeichnung, string Gruppe, string Art, string? Preisstufe, int DauerMinuten, int PreisInCent, bool Abo);

/// <summary>
/// All the server knows. Every handler locks this object while it reads or changes it.
/// </summary>
public sealed class ServerState
{
    public List<ServerAccount> Accounts { get; } = [];
    public System.Collections.ObjectModel.ObservableCollection<SentMail> SentMails { get; } = [];
    public List<ServerContract> Contracts { get; } = [];
    public List<PspPayment> Payments { get; } = [];
    public List<PspPaymentMethod> PaymentMethods { get; } = [];
    public List<Cart> Carts { get; } = [];
    public List<PurchaseRecord> Purchases { get; } = [];
    /// <summary>Tickets bought without a contract (single tickets), per account id.</summary>
    public Dictionary<int, List<Ticket>> LooseTickets { get; } = [];
    public StartDaten Start { get; }
    public Dictionary<int, TarifProdukt> Produkte { get; } = [];
    public Dictionary<string, string> Gebiete { get; } = [];
    /// <summary>The updater's files by their request name: list entry and zipped bytes.</summary>
    public Dictionary<string, (FileListEntry Entry, byte[] Bytes)> Files { get; } = new(StringComparer.OrdinalIgnoreCase);
    public bool RequireActivation { get; init; } = true;
    /// <summary>Base address of the XML RPC side, ending in "/" (for links in mails and PSP redirects).</summary>
    public string RpcBaseUrl { get; set; } = "";

    private int nextId = 1, nextKundennummer = 100001, nextVertrag = 5001;

    public ServerState(string dataFolder)
    {
        Start = JsonSerializer.Deserialize<StartDaten>(File.ReadAllText(Path.Combine(dataFolder, "startdaten.json")),
            new JsonSerializerOptions { PropertyNameCaseInsensitive = true })!;
        BuildFiles(Path.Combine(dataFolder, "files"));
    }

    public int NextId() => nextId++;
    public int NextKundennummer() => nextKundennummer++;
    public int NextVertragId() => nextVertrag++;

    public ServerAccount? FindAccount(string? loginName) =>
        Accounts.FirstOrDefault(a => !a.Deaktiviert && string.Equals(a.LoginName, loginName, StringComparison.OrdinalIgnoreCase));

    /// <summary>An activated, not deactivated account whose password matches.</summary>
    public ServerAccount? Authenticate(string? loginName, string? password)
    {
        var account = FindAccount(loginName);
        return account != null && account.Aktiviert && account.Password == password ? account : null;
    }

    public static string NewPassword() => "Pw" + Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant() + "!";

    public Angebot? AngebotFor(int angebotId) => Start.Angebote.FirstOrDefault(a => a.AngebotId == angebotId);

    /// <summary>The PSP's answer to a test that the user paid (the PSP itself never says so).</summary>
    public bool MarkPaid(string paymentId)
    {
        lock (this)
        {
            var payment = Payments.FirstOrDefault(p => p.Id == paymentId);
            if (payment != null) payment.Paid = true;
            return payment != null;
        }
    }

    /// <summary>The PSP's answer to a test that the user completed a payment method's registration.</summary>
    public bool CompletePaymentMethod(string methodId, string identification = "**** **** **** 1111")
    {
        lock (this)
        {
            var method = PaymentMethods.FirstOrDefault(m => m.Method.Id == methodId && m.Method.StateType == "PENDING");
            if (method == null) return false;
            method.Method.StateType = "ACTIVE";
            method.Method.Identification = identification;
            return true;
        }
    }

    private void BuildFiles(string folder)
    {
        if (!Directory.Exists(folder)) return;
        var work = Path.Combine(Path.GetTempPath(), "DralelinServer-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(work);
        try
        {
            foreach (var file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                var name = Path.GetFileNameWithoutExtension(file);
                string content = file;
                if (file.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
                {
                    content = Path.Combine(work, name + ".DB3");
                    using (var connection = new SqliteConnection($"Data Source={content};Pooling=false"))
                    {
                        connection.Open();
                        using var command = connection.CreateCommand();
                        command.CommandText = File.ReadAllText(file);
                        command.ExecuteNonQuery();
                    }
                    if (name.Equals("TMTarifdaten", StringComparison.OrdinalIgnoreCase)) ReadTarifdaten(content);
                }
                using var zipped = new MemoryStream();
                using (var zip = new ZipArchive(zipped, ZipArchiveMode.Create, true))
                {
                    var entry = zip.CreateEntry(Path.GetFileName(content));
                    entry.LastWriteTime = new DateTimeOffset(2024, 1, 1, 0, 0, 0, TimeSpan.Zero);
                    using var target = entry.Open();
                    using var source = File.OpenRead(content);
                    source.CopyTo(target);
                }
                var bytes = zipped.ToArray();
                var request = name.ToUpperInvariant();
                Files[request] = (new FileListEntry
                {
                    FileName = name + ".zip",
                    Request = request,
                    Md5 = Convert.ToBase64String(MD5.HashData(bytes)),
                    Size = bytes.Length,
                    VersionNumber = "1",
                    FileVersion = "1",
                }, bytes);
            }
        }
        finally
        {
            Directory.Delete(work, true);
        }
    }

    /// <summary>The server reads its own tariff database for ticket texts and durations.</summary>
    private void ReadTarifdaten(string dbFile)
    {
        using var connection = new SqliteConnection($"Data Source={dbFile};Mode=ReadOnly;Pooling=false");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = """
            SELECT p.Produkt_Id, p.Bezeichnung, g.Bezeichnung, a.Bezeichnung, p.Preisstufe, p.GueltigkeitsDauerMinuten, pr.PreisHauptzeitTeil1, t.Abo
            FROM TM_Produkt p
            JOIN TM_Produktart a ON a.Produktart_Id = p.Produktart_Id AND a.Version_Id = p.Version_Id
            JOIN TM_Produktgruppe g ON g.Produktgruppe_Id = a.Produktgruppe_Id AND g.Version_Id = a.Version_Id
            JOIN TM_Preis pr ON pr.Produkt_Id = p.Produkt_Id AND pr.Version_Id = p.Version_Id
            JOIN TM_Produkttyp t ON t.Produkttyp_Id = p.Produkttyp_Id AND t.Version_Id = p.Version_Id
            ORDER BY p.Version_Id
            """;
        using (var reader = command.ExecuteReader())
            while (reader.Read())
                Produkte[reader.GetInt32(0)] = new TarifProdukt(reader.GetInt32(0), reader.GetString(1), reader.GetString(2), reader.GetString(3),
                    reader.IsDBNull(4) || reader.GetString(4) == "" ? null : reader.GetString(4), reader.GetInt32(5), reader.GetInt32(6), reader.GetInt64(7) == 1);
        command.CommandText = "SELECT Nummer, Bezeichnung FROM TM_Gebiet";
        using (var reader = command.ExecuteReader())
            while (reader.Read())
                Gebiete[reader.GetString(0)] = reader.GetString(1);
    }
}
