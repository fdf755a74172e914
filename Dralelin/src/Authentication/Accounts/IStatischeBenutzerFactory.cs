/*
 * Builds a static user account for a given area, with name and debug default password.
 */
namespace Dralelin.Authentication.Accounts {
    public interface IStatischeBenutzerFactory {
        Modules.Benutzerverwaltung.Account.StatischerBenutzerBereich Bereich { get; }

        string AccountName { get; }

        string DebugStandardPasswort { get; }

        Modules.AccessControl.Account CreateStatischenBenutzer();
    }
}
