using System.Collections.Generic;

namespace Dralelin.Infrastructure.PasswordManagement;

/// <summary>
///     Interface which all password hasher need to implement
/// </summary>
public interface IPasswordHasher
{
    /// <summary>
    ///     Additional informations for the <c>ISaveablePasswordHash</c>
    /// </summary>
    PasswordHasherType HasherType { get; }

    /// <summary>
    ///     Hashes a string and saves the salt length
    /// </summary>
    /// <param name="secret">The secret which should be hashed for save storage</param>
    /// <param name="passwordHasherSpecificSettings">
    ///     Can be empty. If fields are relevant for the hashing alorithm they can be added with a key
    ///     value pair.
    /// </param>
    /// <returns>
    ///     A class which contains the password data (hash + salt + salt length) and can be used to fill the
    ///     <c>PasswordData</c> of the save entity. Another optional value is the <c>Algorithm</c> used for backwards
    ///     capability.
    /// </returns>
    ISaveablePasswordHash HashPasswordForSave(string secret,
                                              IEnumerable<PasswordHashSetting> passwordHasherSpecificSettings);
}
