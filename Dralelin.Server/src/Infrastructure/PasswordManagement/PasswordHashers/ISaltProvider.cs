namespace Dralelin.Infrastructure.PasswordManagement.PasswordHashers;

/// <summary>
///     Service which provides a salt
/// </summary>
public interface ISaltProvider
{
    /// <summary>
    ///     Creates a random byte array with a size of 'saltSize'
    /// </summary>
    /// <param name="saltSize">
    ///     The size of the created salt<br />THE SALT SHOULD BE AT LEAST 8 BYTES LONG!!!
    /// </param>
    /// <returns></returns>
    byte[] CreateSalt(int saltSize);
}
