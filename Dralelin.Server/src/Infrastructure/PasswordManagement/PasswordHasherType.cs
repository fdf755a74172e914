using Briraria;

namespace Dralelin.Infrastructure.PasswordManagement;

/// <summary>
/// The numeric values and the short codes in the attributes identify the algorithm of stored
/// hashes; changing either would make existing hashes map to the wrong algorithm.
/// </summary>
public enum PasswordHasherType
{
    /// <summary>
    /// SHA1
    /// </summary>
    [EnumCodeLongText("s1", "SHA1")]
    SHA1 = 0,

    /// <summary>
    /// SHA256
    /// </summary>
    [EnumCodeLongText("s256", "SHA256")]
    SHA256 = 1,

    /// <summary>
    /// SHA512
    /// </summary>
    [EnumCodeLongText("s512", "SHA512")]
    SHA512 = 2,

    /// <summary>
    /// MSIdentity
    /// </summary>
    [EnumCodeLongText("MsId", "MSIdentity")]
    MSIdentityHasher = 3
}
