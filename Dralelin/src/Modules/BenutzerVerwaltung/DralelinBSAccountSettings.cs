/*
 * Holds two password byte arrays. Dispose overwrites both with zeros in place and skips null ones,
 * so any holder of an array afterwards sees only zeros.
 */
namespace Dralelin.Modules.BenutzerVerwaltung;

public sealed class DralelinBSAccountSettings : IDisposable
{
    public byte[] AccountStandardPasswort { get; set; }
    public byte[] AccountPasswortForReset { get; set; }

    public void Dispose()
    {
        if (AccountStandardPasswort != null)
        {
            Array.Clear(AccountStandardPasswort, 0, AccountStandardPasswort.Length);
        }

        if (AccountPasswortForReset != null)
        {
            Array.Clear(AccountPasswortForReset, 0, AccountPasswortForReset.Length);
        }
    }
}
