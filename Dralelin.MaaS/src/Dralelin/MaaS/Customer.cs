/*
 * Declares the account error codes and gender values as protobuf enums. Each OriginalName
 * attribute keeps the .proto spelling, so Google.Protobuf reflection and JSON formatting use that
 * spelling instead of the C# name. The warning suppression covers only these declarations and is
 * restored at the end of the file.
 */
#pragma warning disable CS0612, CS1591, CS3021, IDE1006
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas {

  #region Enums
  /// <summary>
  /// The numbers are the wire values, so renumbering or reusing one changes what existing
  /// serialized messages and other peers decode.
  /// </summary>
  public enum AccountErrorCodes {
    /// <summary>
    /// Zero is the proto3 default, so an error field that was never set reads as EUserUnknown
    /// rather than as no error.
    /// </summary>
    [pbr::OriginalName("E_UserUnknown")] EUserUnknown = 0,
    [pbr::OriginalName("E_UserAlreadyActivated")] EUserAlreadyActivated = 1,
    [pbr::OriginalName("E_UserAlreadyExists")] EUserAlreadyExists = 2,
    [pbr::OriginalName("E_UserReadOnly")] EUserReadOnly = 3,
    [pbr::OriginalName("E_PasswordInvalid")] EPasswordInvalid = 4,
    [pbr::OriginalName("E_CustomerUnknown")] ECustomerUnknown = 5,
    [pbr::OriginalName("E_CustomerNotUniquelyIdentified")] ECustomerNotUniquelyIdentified = 6,
    [pbr::OriginalName("E_CustomerAlreadyHasUser")] ECustomerAlreadyHasUser = 7,
    [pbr::OriginalName("E_CustomerNotOnlineAvailable")] ECustomerNotOnlineAvailable = 8,
    [pbr::OriginalName("E_UserAlreadyHasCustomer")] EUserAlreadyHasCustomer = 9,
    [pbr::OriginalName("E_PasswordUnchanged")] EPasswordUnchanged = 10,
    [pbr::OriginalName("E_CustomerEmailDoesNotEqualUserEmail")] ECustomerEmailDoesNotEqualUserEmail = 11,
    [pbr::OriginalName("E_UserEmailDoesNotEqualUserName")] EUserEmailDoesNotEqualUserName = 12,
    [pbr::OriginalName("E_UserHasNoPassword")] EUserHasNoPassword = 13,
    [pbr::OriginalName("E_UserAlreadyHasPassword")] EUserAlreadyHasPassword = 14,
    [pbr::OriginalName("E_TokenExpired")] ETokenExpired = 15,
    [pbr::OriginalName("E_TokenInvalid")] ETokenInvalid = 16,
    [pbr::OriginalName("E_CustomerEmailMissing")] ECustomerEmailMissing = 17,
    [pbr::OriginalName("E_CredentialsInvalid")] ECredentialsInvalid = 18,
    [pbr::OriginalName("E_ExistingCustomerDataChanged")] EExistingCustomerDataChanged = 19,
    [pbr::OriginalName("E_NonLatinCharactersNotSupported")] ENonLatinCharactersNotSupported = 20,
  }

  /// <summary>
  /// Geschlecht
  /// </summary>
  public enum Gender {
    /// <summary>
    /// Because it is zero, NoneUnknown is also what an unset gender field yields.
    /// </summary>
    [pbr::OriginalName("NoneUnknown")] NoneUnknown = 0,
    [pbr::OriginalName("Male")] Male = 1,
    [pbr::OriginalName("Female")] Female = 2,
    [pbr::OriginalName("Diverse")] Diverse = 3,
    [pbr::OriginalName("Juridical")] Juridical = 4,
  }

  #endregion

}

#pragma warning restore CS0612, CS1591, CS3021, IDE1006
