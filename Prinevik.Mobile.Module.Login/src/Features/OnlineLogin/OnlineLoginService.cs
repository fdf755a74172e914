/*
 * Calls the Dralelin backend through the RPC client to log in, register accounts, reset passwords
 * and link an existing web account to a customer. Each method runs the client's synchronous Get or
 * Post inside Task.Run with 15000 as its timeout argument, so callers can await it without
 * blocking their own thread. Login and linking send credentials as request headers with Basic
 * authentication. The registration and reset calls send only a context object. The client comes
 * from the RPC service once, at construction, and every method reuses it; the mandant id falls
 * back to 100 when configuration has none.
 */
using Dralelin.Communication;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.Account;
using Dralelin.Infrastructure.Authentication;
using Dralelin.Modules.Benutzerverwaltung;
using Briraria;
using Prinevik.Mobile.Models;
using Prinevik.Mobile.Module.Services;
using Prinevik.Mobile.Services;
using Prinevik.Mobile.Services.Rpc;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace Prinevik.Mobile.Module.Login.Features.OnlineLogin
{
    public sealed class OnlineLoginService : IOnlineLoginService
    {
        private readonly IDralelinRpcClient client;
        private readonly IAppConfig appConfig;
        private readonly IDataProvider dataProvider;

        public OnlineLoginService(IRpcService rpcService, IAppConfig appConfig, IDataProvider dataProvider)
        {
            this.client = rpcService.GetRpcClient();
            this.appConfig = appConfig;
            this.dataProvider = dataProvider;
        }

        /// <summary>
        /// On success this returns the built account and a null message; otherwise it returns a
        /// null account and a message to show the user.
        /// </summary>
        public async Task<Tuple<Account, string>> ValidateUserData(string userName, string password)
        {
            var headers = new NameValueCollection();
            // The credentials are HTML-encoded before they go into the headers, so for example
            // "a&b" is sent as "a&amp;b".
            headers.Set(nameof(DralelinHeaderKey.Authorization), HttpUtility.HtmlEncode(userName));
            headers.Set(nameof(DralelinHeaderKey.Password), HttpUtility.HtmlEncode(password));
            // Missing configuration values fall back to mandant "100" and UserNameIsId "false".
            headers.Set(nameof(DralelinHeaderKey.MandantId), appConfig.Get("MandantId", "100"));
            headers.Set(nameof(DralelinHeaderKey.AuthenticationType), (AuthenticationType.Basic).ToString());
            headers.Set(nameof(DralelinHeaderKey.UserNameIsId), appConfig.Get("UserNameIsId", "false"));

            var result = await Task.Run(() => client.Get<Dralelin.Authorization.AuthenticationResult>(DralelinModule.Benutzerverwaltung, "AuthenticationResult", headers, 15000));

            // A null response and a failure without a server message both map to the same generic
            // hint. A failure that carries a message returns that message in the else branch.
            if (result == null || (!result.AuthenticationSuccessful && result.Message.IsNullOrEmpty()))
            {
                return new Tuple<Account, string>(null,  "Bitte versuchen Sie es später noch einmal oder prüfen Sie, ob Sie die Registrierungsmail schon bestätigt haben.");
            }

            if (result.AuthenticationSuccessful)
            {
                // The account keeps the plain password; ConnectAbo later reads it from the stored
                // account to rebuild the Basic headers. Berechtigungen holds only the privilege
                // tokens.
                var account = new Account
                {
                    Id = result.Account.Id,
                    ClearPassword = password,
                    LoginName = userName,
                    FullName = result.Account.FullName,
                    Vorname = result.Account.Vorname,
                    Nachname = result.Account.Nachname,
                    MandantId = result.Account.MandantId,
                    LastOnline = DateTime.Now,
                    AbteilungId = result.Account.Abteilung?.Id,
                    Berechtigungen = result.Permissions.Privileges.Select(berechtigung => berechtigung.Token).ToArray()
                };

                // Handle "Passwortablauf"
                if (result.Account.ChangePasswordAtNextLogin || (result.Account.PasswortAblaufDatum != null && result.Account.PasswortAblaufDatum < DateTime.Now))
                {
                    // Set when the server demands a change or the expiry date has passed. For
                    // example, an expiry date of yesterday gives true even if the server flag is
                    // false.
                    account.ChangePasswordAtNextLogin = true;
                }

                return new Tuple<Account, string>(account, null);
            }
            else
            {
                return new Tuple<Account, string>(null, result.Message);
            }
        }

        /// <summary>
        /// Returns true when the server answers with any account object, false on a null response.
        /// </summary>
        public async Task<bool> RegisterAboOnlineAccount(string email, string vorname, string nachname, string passwort)
        {
            var context = new AboOnlineAppRegistrierungContext
            {
                Email = email,
                Vorname = vorname,
                Nachname = nachname,
                Passwort = passwort,
                MandantId = appConfig.GetInt("MandantId") ?? 100
            };

            var result = await Task.Run(() => client.Post<AboOnlineAppRegistrierungContext, Account>(DralelinModule.Vertriebssystem_Abo_Online_App, "RegistriereAccount", context, 15000));
            return result is not null;
        }

        /// <summary>
        /// Account registrieren für Bestandskunden mit Registrierungscode.
        /// </summary>
        public async Task<bool> RegisterAboOnlineAccount(string email, string passwort, string registrierungsCode)
        {
            // The mandant id comes from configuration as a nullable int and defaults to 100, as in
            // the other registration overload.
            var context = new AboOnlineAppRegistrierungBestandskundeMitRegistrierungscodeContext
            {
                Email = email,
                Passwort = passwort,
                RegistrierungsCode = registrierungsCode,
                MandantId = appConfig.GetInt("MandantId") ?? 100,
            };

            var result = await Task.Run(() => client.Post<AboOnlineAppRegistrierungBestandskundeMitRegistrierungscodeContext, Account>(DralelinModule.Vertriebssystem_Abo_Online_App, "RegistriereBestandsKundeMitRegistrierungsCode", context, 15000));
            return result is not null;
        }

        public async Task<bool> RegisterAccount(string email)
        {
            var context = new MtAccount
            {
                EmailAdresse = email
            };

            // A null response throws instead of returning false. A false result therefore means
            // the server answered and reported failure.
            var result = await Task.Run(() => client.Post<MtAccount, RegisterMtAccountResponse>(DralelinModule.Vertriebsystem_Benutzerverwaltung, "CreateMtAccount", context, 15000))
                ?? throw new Exception("Keine Antwort vom Server erhalten");

            return result.WasSuccessful;
        }

        public async Task<bool> ResetPassword(string email)
        {
            var context = new AboOnlineAppPasswortZuruecksetzenContext
            {
                Email = email
            };

            // The lambda assigns the outcome, which is read only after the await completes. An
            // exception from Post propagates to the caller.
            bool result = false;

            await Task.Run(() =>
            {
                result = client.Post<AboOnlineAppPasswortZuruecksetzenContext, bool>(DralelinModule.Vertriebssystem_Abo_Online_App, "ResetPasswort", context, 15000);
            });

            return result;
        }

        public async Task<bool> ConnectAbo(int mandantId, string registrierungsCode)
        {
            // A stored account must exist, because its fields are read without a null check.
            var account = await dataProvider.GetStoredData<Account>();

            var headers = new NameValueCollection();
            headers.Set(nameof(DralelinHeaderKey.Authorization), HttpUtility.HtmlEncode(account.LoginName));
            headers.Set(nameof(DralelinHeaderKey.Password), HttpUtility.HtmlEncode(account.ClearPassword));
            // The header is an empty string when the stored account has no mandant. UserNameIsId
            // is fixed to "false" here, unlike login, which reads it from configuration.
            headers.Set(nameof(DralelinHeaderKey.MandantId), account.MandantId?.ToString() ?? string.Empty);
            headers.Set(nameof(DralelinHeaderKey.AuthenticationType), (AuthenticationType.Basic).ToString());
            headers.Set(nameof(DralelinHeaderKey.UserNameIsId), "false");

            // The mandantId parameter goes into the body and names the customer's mandant. It is
            // separate from the account's mandant sent in the headers.
            var context = new AboOnlineAppVerknuepfungAccountKundeContext
            {
                MandantId = mandantId,
                RegistrierungsCode = registrierungsCode
            };

            bool result = false;

            await Task.Run(() =>
            {
                // This is the only Post here that sends headers, so the server can authenticate
                // the user being linked.
                result = client.Post<AboOnlineAppVerknuepfungAccountKundeContext, bool>(DralelinModule.Vertriebssystem_Abo_Online_App, "VerknuepfeBestehendesWebAccountZuKunde", headers, context, 15000);
            });

            return result;
        }
    }
}
