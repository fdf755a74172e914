// Stand-in for the company's server (not part of the product): the XML RPC paths "{Module}/{Method}" the app's
// DralelinClient calls. Request bodies are XmlSerializer output of the app's DTOs; answers are ServiceAnswer envelopes
// of the very same types (headers Wrapper and PayloadType), or raw bytes for downloads.
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Xml;
using Briraria;
using Briraria.Storage;
using Dralelin;
using Dralelin.Authorization;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account;
using Dralelin.Infrastructure;
using Dralelin.Maas;
using Dralelin.Maas.Service.Abo.Vertrag;
using Dralelin.Modules.AccessControl.Web;
using Dralelin.Modules.Benutzerverwaltung;
using Dralelin.Modules.FileListRequest;
using Dralelin.Modules.VertriebsSystem;
using Account = Dralelin.Modules.AccessControl.Account;

namespace DralelinServer;

public sealed record RpcReply(HttpStatusCode Status, string ContentType, byte[] Body, string? Wrapper = null, string? PayloadType = null);

public sealed class RpcEndpoints(ServerState s)
{
    private const int Mandant = 100;

    public async Task Handle(HttpContext http)
    {
        string module = (string)http.Request.RouteValues["module"]!, method = (string)http.Request.RouteValues["method"]!;
        var encoding = MediaTypeHeaderValue.TryParse(http.Request.ContentType, out var type) && type.CharSet is { } charset
            ? Encoding.GetEncoding(charset.Trim('"')) : Encoding.UTF8;
        string body;
        using (var reader = new StreamReader(http.Request.Body, encoding)) body = await reader.ReadToEndAsync();
        RpcReply reply;
        lock (s)
        {
            try { reply = new Call(s, http.Request, body).Dispatch(module, method); }
            catch (Exception e) when (e is InvalidOperationException or NullReferenceException) { reply = Call.Fail(HttpStatusCode.BadRequest, "Die Anfrage ist ungültig: " + e.Message); }
        }
        http.Response.StatusCode = (int)reply.Status;
        http.Response.ContentType = reply.ContentType;
        if (reply.Wrapper != null) http.Response.Headers["Wrapper"] = reply.Wrapper;
        if (reply.PayloadType != null) http.Response.Headers["PayloadType"] = reply.PayloadType;
        await http.Response.Body.WriteAsync(reply.Body);
    }

    /// <summary>The page the PSP redirect opens; it only shows the state (a test marks payments paid).</summary>
    public IResult PspPage(string kind, string id)
    {
        lock (s)
        {
            string? state = kind == "pay" ? s.Payments.FirstOrDefault(p => p.Id == id) is { } p ? (p.Paid ? "bezahlt" : $"offen ({p.BetragInCent / 100m:0.00} EUR)") : null
                : s.PaymentMethods.FirstOrDefault(m => m.Method.Id == id)?.Method.StateType;
            return state == null ? Results.NotFound() : Results.Content($"<html><body>Zahlungsdienstleister: {state}</body></html>", "text/html");
        }
    }

    private sealed class Call(ServerState s, HttpRequest request, string body)
    {
        public RpcReply Dispatch(string module, string method) => $"{module}/{method}".ToLowerInvariant() switch
        {
            "filelistrequest/getfilelist" => Answer(new FileList
            {
                ServerTime = DateTime.Now, MandantId = Mandant, ServerVersion = s.Start.Version.ServerApiVersion, Entries = s.Files.Values.Select(f => f.Entry).ToArray(),
            }),
            "updater/downloadfilestream" => s.Files.TryGetValue(Read<string>() ?? "", out var file)
                ? new RpcReply(HttpStatusCode.OK, "application/octet-stream", file.Bytes)
                : Fail(HttpStatusCode.NotFound, "Die Datei ist nicht vorhanden."),
            "benutzerverwaltung/authenticationresult" => Login(),
            "benutzerverwaltung/aktivieren" => Aktivieren(),
            "benutzerverwaltung/changemtaccountpasswordandresetvaliddates" => ChangePassword(Read<ChangePasswordRequest>()!),
            "vertriebssystem_abo_online_app/registriereaccount" => Registriere(Read<AboOnlineAppRegistrierungContext>()!),
            "vertriebssystem_abo_online_app/registrierebestandskundemitregistrierungscode" => RegistriereBestandskunde(Read<AboOnlineAppRegistrierungBestandskundeMitRegistrierungscodeContext>()!),
            "vertriebssystem_abo_online_app/resetpasswort" => ResetPasswort(Read<AboOnlineAppPasswortZuruecksetzenContext>()!),
            "vertriebssystem_abo_online_app/verknuepfebestehendeswebaccountzukunde" => Verknuepfe(Read<AboOnlineAppVerknuepfungAccountKundeContext>()!),
            "vertriebssystem_abo_online_app/getkundenundvertragsdatenbyaccount" => KundenUndVertragsDaten(),
            "vertriebssystem_abo_online_app/kuendigevertrag" => Kuendige(Read<AboOnlineAppVertragKuendigenContext>()!),
            "vertriebssystem_abo_online_app/getstammdaten" => Answer(new AboOnlineAppStammdaten
            {
                Einstellungen = new AboOnlineAppEinstellung
                {
                    BestellenBisMonatstag = s.Start.Einstellungen.BestellenBisMonatstag,
                    BestellungMaxMonateImVoraus = s.Start.Einstellungen.BestellungMaxMonateImVoraus,
                    KuendigenBisMonatstag = s.Start.Einstellungen.KuendigenBisMonatstag,
                },
            }),
            "vertriebsystem_benutzerverwaltung/createmtaccount" => CreateMtAccount(Read<MtAccount>()!),
            "abo/getaccountkunde" => Caller() is { } caller
                ? Answer(caller.Kundennummer == null ? Maybe<AboOnlineAppKunde>.None : new Maybe<AboOnlineAppKunde>(Kunde(caller)))
                : Denied(),
            _ => Fail(HttpStatusCode.NotFound, $"Unbekannter Aufruf {module}/{method}."),
        };

        /// <summary>Header values come URL-encoded (by the client), the credentials also HTML-encoded.</summary>
        private string? H(string name)
        {
            var value = request.Headers[name].ToString();
            return value == "" ? null : HttpUtility.HtmlDecode(HttpUtility.UrlDecode(value));
        }

        private ServerAccount? Caller() =>
            s.Authenticate(H("UserProfileName"), H("UserProfilePassword")) ?? s.Authenticate(H("Authorization"), H("Password")) ?? s.Authenticate(H("UserName"), H("Password"));

        private T? Read<T>() => body.Trim() == "" ? default : (T?)XmlSerializerInstanceHolder.Get(typeof(T)).Deserialize(new StringReader(body));

        private static byte[] Xml<T>(T value)
        {
            using var stream = new MemoryStream();
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                XmlSerializerInstanceHolder.Get(typeof(T)).Serialize(writer, value);
            return stream.ToArray();
        }

        private static RpcReply Answer<T>(T payload) =>
            new(HttpStatusCode.OK, "application/xml; charset=utf-8", Xml(new ServiceAnswer<T>(payload)), "ServiceAnswer`1", typeof(T).Name);

        public static RpcReply Fail(HttpStatusCode status, string message, Enum? code = null) =>
            new(status, "application/xml; charset=utf-8",
                Xml(new ServiceAnswer(false, message, status, code == null ? null! : new FriendlyCodeException(code, message), true)), "ServiceAnswer", "");

        private static RpcReply Denied() => Fail(HttpStatusCode.Forbidden, "Die Anmeldedaten sind ungültig.");

        private static RpcReply Text(HttpStatusCode status, string text) => new(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));

        private RpcReply Login()
        {
            var account = s.FindAccount(H("Authorization"));
            if (account == null || account.Password != H("Password"))
                return Answer(AuthenticationResult.Invalid("Benutzername oder Passwort ist falsch."));
            // No message: the app then asks whether the registration mail was confirmed.
            if (!account.Aktiviert) return Answer(AuthenticationResult.Invalid());
            var result = new AuthenticationResult(new PermissionsRecord { User = account.LoginName, DateNow = DateTime.Now },
                new Account { Id = account.Id, AccountName = account.LoginName, Vorname = account.Vorname, Nachname = account.Nachname })
            { ServerVersion = s.Start.Version.ServerApiVersion };
            return Answer(result);
        }

        private ServerAccount NewAccount(string email, string password, string? vorname, string? nachname, bool aktiviert)
        {
            var account = new ServerAccount
            {
                Id = s.NextId(), LoginName = email.Trim(), Password = password, Vorname = vorname, Nachname = nachname,
                Aktiviert = aktiviert || !s.RequireActivation, AktivierungsToken = Guid.NewGuid().ToString("N"),
            };
            s.Accounts.Add(account);
            if (!account.Aktiviert)
            {
                var link = $"{s.RpcBaseUrl}Benutzerverwaltung/Aktivieren?token={account.AktivierungsToken}";
                s.SentMails.Add(new SentMail(account.LoginName, "Bitte bestätige deine Registrierung", $"Zum Aktivieren deines Kontos öffne: {link}", link));
            }
            return account;
        }

        private static Account Dto(ServerAccount a) => new() { Id = a.Id, AccountName = a.LoginName, Vorname = a.Vorname, Nachname = a.Nachname };

        private RpcReply Registriere(AboOnlineAppRegistrierungContext context)
        {
            if (string.IsNullOrWhiteSpace(context.Email) || string.IsNullOrEmpty(context.Passwort))
                return Fail(HttpStatusCode.BadRequest, "E-Mail-Adresse und Passwort sind erforderlich.");
            if (s.FindAccount(context.Email) != null)
                return Fail(HttpStatusCode.BadRequest, "Zu dieser E-Mail-Adresse gibt es bereits ein Konto.", WebKundeBenutzerException.BenutzerSchonVorhanden);
            return Answer(Dto(NewAccount(context.Email, context.Passwort, context.Vorname, context.Nachname, false)));
        }

        private RpcReply RegistriereBestandskunde(AboOnlineAppRegistrierungBestandskundeMitRegistrierungscodeContext context)
        {
            if (s.FindAccount(context.Email) != null)
                return Fail(HttpStatusCode.BadRequest, "Zu dieser E-Mail-Adresse gibt es bereits ein Konto.", WebKundeBenutzerException.BenutzerSchonVorhanden);
            var kunde = s.Start.Bestandskunden.FirstOrDefault(k => k.RegistrierungsCode == context.RegistrierungsCode?.Trim());
            if (kunde == null) return Fail(HttpStatusCode.BadRequest, "Der Registrierungscode ist ungültig.", WebKundeBenutzerException.TokenUngueltig);
            var account = NewAccount(context.Email, context.Passwort, kunde.Vorname, kunde.Nachname, false);
            Uebernimm(account, kunde);
            return Answer(Dto(account));
        }

        private RpcReply Verknuepfe(AboOnlineAppVerknuepfungAccountKundeContext context)
        {
            if (Caller() is not { } account) return Denied();
            if (account.Kundennummer != null) return Fail(HttpStatusCode.BadRequest, "Das Konto gehört bereits zu einem Kunden.", WebKundeBenutzerException.BenutzerHatBereitsKunde);
            var kunde = s.Start.Bestandskunden.FirstOrDefault(k => k.RegistrierungsCode == context.RegistrierungsCode?.Trim());
            if (kunde == null) return Fail(HttpStatusCode.BadRequest, "Der Registrierungscode ist ungültig.", WebKundeBenutzerException.TokenUngueltig);
            Uebernimm(account, kunde);
            return Answer(true);
        }

        /// <summary>An existing customer's data go to the account; the code is used up.</summary>
        private void Uebernimm(ServerAccount account, Bestandskunde kunde)
        {
            s.Start.Bestandskunden.Remove(kunde);
            account.Kundennummer = s.NextKundennummer();
            account.Profil = new Person
            {
                FirstName = kunde.Vorname, LastName = kunde.Nachname, BirthDay = Abo.Ts(kunde.Geburtsdatum), CustomerId = account.Kundennummer,
                Address = new Address { Street = kunde.Strasse, HouseNumber = kunde.Hausnummer, ZipCode = kunde.Postleitzahl, Town = kunde.Ort, CountryCode = kunde.Land },
            };
        }

        private RpcReply Aktivieren()
        {
            var token = request.Query["token"].ToString();
            var account = s.Accounts.FirstOrDefault(a => !a.Deaktiviert && token != "" && a.AktivierungsToken == token);
            if (account == null) return Text(HttpStatusCode.NotFound, "Der Link ist ungültig oder abgelaufen.");
            account.Aktiviert = true;
            account.AktivierungsToken = null;
            return Text(HttpStatusCode.OK, "Dein Konto ist aktiviert. Du kannst dich jetzt in der App anmelden.");
        }

        /// <summary>The new password goes by mail to the address (the stand-in keeps the mail).</summary>
        private RpcReply ResetPasswort(AboOnlineAppPasswortZuruecksetzenContext context)
        {
            var account = s.FindAccount(context.Email);
            if (account == null) return Fail(HttpStatusCode.BadRequest, "Zu dieser E-Mail-Adresse gibt es kein Konto.", WebKundeBenutzerException.BenutzerNichtBekannt);
            account.Password = ServerState.NewPassword();
            s.SentMails.Add(new SentMail(account.LoginName, "Dein neues Passwort", $"Dein neues Passwort lautet: {account.Password}", NewPassword: account.Password));
            return Answer(true);
        }

        private RpcReply CreateMtAccount(MtAccount context)
        {
            if (string.IsNullOrWhiteSpace(context.EmailAdresse))
                return Answer(RegisterMtAccountResponse.CreateErrorResponse("Die E-Mail-Adresse fehlt."));
            if (s.FindAccount(context.EmailAdresse) != null)
                return Answer(RegisterMtAccountResponse.CreateErrorResponse("Zu dieser E-Mail-Adresse gibt es bereits ein Konto."));
            var account = NewAccount(context.EmailAdresse, ServerState.NewPassword(), context.Vorname, context.Nachname, true);
            s.SentMails.Add(new SentMail(account.LoginName, "Dein Zugang", $"Dein Passwort lautet: {account.Password}", NewPassword: account.Password));
            return Answer(RegisterMtAccountResponse.CreateSuccessResponse("Das Passwort wurde per E-Mail versendet."));
        }

        private RpcReply ChangePassword(ChangePasswordRequest context)
        {
            var account = s.Authenticate(context.AccountName, context.OldPassword);
            if (account == null) return Answer(RegisterMtAccountResponse.CreateErrorResponse("Das bisherige Passwort ist falsch."));
            if (string.IsNullOrEmpty(context.NewPassword) || context.NewPassword == context.OldPassword)
                return Answer(RegisterMtAccountResponse.CreateErrorResponse("Das neue Passwort muss sich vom bisherigen unterscheiden."));
            account.Password = context.NewPassword;
            return Answer(RegisterMtAccountResponse.CreateSuccessResponse("Das Passwort wurde geändert."));
        }

        private static AboOnlineAppKunde Kunde(ServerAccount account) => new()
        {
            KundeKey = new KundeKey(account.Kundennummer!.Value, Mandant, 8),
            KundeArtLangText = "Privatkunde",
            Vorname = account.Profil?.FirstName,
            Nachname = account.Profil?.LastName,
            GeburtsDatum = account.Profil?.BirthDay?.ToDateTime().ToLocalTime(),
            Titel = account.Profil?.TitleCode,
            Anrede = account.Profil?.SalutationCode,
            Strasse = account.Profil?.Address?.Street,
            HausNummer = account.Profil?.Address?.HouseNumber,
            HausNummerZusatz = account.Profil?.Address?.HouseNumberExt,
            Postleitzahl = account.Profil?.Address?.ZipCode,
            Ort = account.Profil?.Address?.Town,
            Land = account.Profil?.Address?.CountryCode,
        };

        private RpcReply KundenUndVertragsDaten()
        {
            if (Caller() is not { } account) return Denied();
            if (account.Kundennummer == null) return Answer(new AboOnlineAppAccountKundenVertragsDaten { AccountId = account.Id, AccountKundeKey = null!, Kunden = [], Vertraege = [] });
            var kunde = Kunde(account);
            return Answer(new AboOnlineAppAccountKundenVertragsDaten
            {
                AccountId = account.Id,
                AccountKundeKey = kunde.KundeKey,
                Kunden = [kunde],
                Vertraege = s.Contracts.Where(c => c.AccountId == account.Id).Select(c =>
                {
                    var ticket = Abo.CurrentTicket(s, c, DateTime.Now);
                    var name = ticket?.ProductName ?? c.Item.ProduktBeschreibung ?? "";
                    return new AboOnlineAppVertrag
                    {
                        VertragKey = new VertragKey(c.VertragId, Mandant, 8),
                        InhaberKey = kunde.KundeKey,
                        VertragsTyp = VertragsTyp.Privatkunde,
                        VertragArtLangText = "Abo",
                        GueltigAb = c.Beginn,
                        KuendigungsDatum = c.KuendigungsDatum,
                        KuendigungsGrundLangText = c.KuendigungsGrund == null ? null : "Kündigung über die App",
                        ProduktBezeichnung = name,
                        StatischeBerechtigungen = ticket == null ? [] :
                        [
                            new AboOnlineAppStatischeBerechtigung
                            {
                                StatischeBerechtigungId = c.VertragId,
                                BerGueltigkeitsBeginn = ticket.ValidFrom.ToDateTime().ToLocalTime(),
                                BerGueltigkeitsEnde = ticket.ValidUntil.ToDateTime().ToLocalTime(),
                                BerOrgLangText = "Dralelin",
                                BarcodeContentHex = Convert.ToHexString(ticket.StaticTicketData.BarcodeContent.ToByteArray()),
                                BarcodeImagePngBase64 = ticket.StaticTicketData.BarcodeImagePng.ToBase64(),
                                ProduktBezeichnung = name,
                                ProduktPersoenlich = ticket.TicketHolder != null,
                                PreisInEuroCent = ticket.PriceInCent,
                                RelationLangText = ticket.TravelRelation?.TravelRelationName,
                            },
                        ],
                    };
                }).ToArray(),
            });
        }

        private RpcReply Kuendige(AboOnlineAppVertragKuendigenContext context)
        {
            if (Caller() is not { } account) return Denied();
            var result = Abo.Kuendige(s, account, context.VertragKey?.VertragId ?? 0, context.KuendigungsDatum);
            if (result == KuendigungResultStatus.Erfolgreich && context.KuendigungsGrundCode is { Length: > 0 } grund)
                s.Contracts.First(c => c.VertragId == context.VertragKey!.VertragId).KuendigungsGrund = grund;
            return result == KuendigungResultStatus.Erfolgreich ? Answer(true) : Fail(HttpStatusCode.BadRequest, Abo.KuendigungText(result));
        }
    }
}
