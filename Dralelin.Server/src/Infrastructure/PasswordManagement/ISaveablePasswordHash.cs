namespace Dralelin.Infrastructure.PasswordManagement;

/// <summary>
/// Result of hashing for storage; PasswordData packs hash, salt and the salt length as a trailing
/// int32, so a reader takes the length from the end to split hash from salt.
/// </summary>
public interface ISaveablePasswordHash
{
    /// <summary>
    ///     The full binary data <c>byte[]{Hash|Salt|int32SaltLength}</c> which should be stored as <c>PasswordData</c> of the
    ///     <c>UserPassword</c>
    /// </summary>
    byte[] PasswordData { get; }

    /// <summary>
    ///     The (changed) Password (if dralelin changed something on save)
    /// </summary>
    byte[] Password { get; }

    /// <summary>
    ///     The dralelin salt
    /// </summary>
    byte[] Salt { get; }

    /// <summary>
    ///     The algorithm which is used
    /// </summary>
    PasswordHasherType Algorithm { get; }

}
