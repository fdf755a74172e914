#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Service.Accounts {

  /// <summary>Holder for reflection information generated from the account protocol definition</summary>
  public static class DralelinMaaSAccountReflection {
    /// <summary>File descriptor for the account protocol definition</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so callers get the built
      // descriptor. If building it throws, the access surfaces a TypeInitializationException
      // rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, in the static constructor, and not written anywhere else in this
    /// class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, before the first member access, and guards it against concurrent
    /// first use. The message classes' own descriptor lookups lead back here.
    /// </summary>
    static DralelinMaaSAccountReflection() {
      // The base64 pieces only form valid serialized descriptor bytes when joined in this order.
      // Any edit that breaks the encoding makes FromBase64String throw a FormatException, which
      // fails type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlBdHJpdW0uTWFhUy5BY2NvdW50LnByb3RvEg5hdC5tb2JpbGUubWFhcxob",
            "Z29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGh5nb29nbGUvcHJvdG9idWYv",
            "d3JhcHBlcnMucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJv",
            "dG8aEFBlcnNvbkJhc2UucHJvdG8iMgoMTG9naW5SZXF1ZXN0EhAKCFVzZXJO",
            "YW1lGAEgASgJEhAKCFBhc3N3b3JkGAIgASgJIiIKDUxvZ2luUmVzcG9uc2US",
            "EQoJQWNjb3VudElkGAEgASgFImEKFlJlZ2lzdGVyQWNjb3VudFJlcXVlc3QS",
            "EAoIVXNlck5hbWUYASABKAkSEAoIUGFzc3dvcmQYAiABKAkSEQoJRmlyc3RO",
            "YW1lGAMgASgJEhAKCExhc3ROYW1lGAQgASgJIl8KH1JlZ2lzdGVyRXhpc3Rp",
            "bmdDdXN0b21lclJlcXVlc3QSEAoIVXNlck5hbWUYASABKAkSEAoIUGFzc3dv",
            "cmQYAiABKAkSGAoQUmVnaXN0cmF0aW9uQ29kZRgDIAEoCSIrChdSZWdpc3Rl",
            "ckFjY291bnRSZXNwb25zZRIQCghVc2VyTmFtZRgBIAEoCSIlChRQYXNzd29y",
            "ZFJlc2V0UmVxdWVzdBINCgVFbWFpbBgBIAEoCSImChVBY3RpdmF0aW9uQ29k",
            "ZVJlcXVlc3QSDQoFRW1haWwYASABKAkiRQoVQ2hhbmdlUGFzc3dvcmRSZXF1",
            "ZXN0EhcKD0N1cnJlbnRQYXNzd29yZBgBIAEoCRITCgtOZXdQYXNzd29yZBgC",
            "IAEoCSIlChRFbWFpbFJlcXVlc3RSZXNwb25zZRINCgVFbWFpbBgBIAEoCSJK",
            "CiBJbnNlcnRPclVwZGF0ZVVzZXJQcm9maWxlUmVxdWVzdBImCgZQZXJzb24Y",
            "ASABKAsyFi5hdC5tb2JpbGUubWFhcy5QZXJzb24iUAoWR2V0VXNlclByb2Zp",
            "bGVSZXNwb25zZRIrCgZQZXJzb24YASABKAsyFi5hdC5tb2JpbGUubWFhcy5Q",
            "ZXJzb25IAIgBAUIJCgdfUGVyc29uMsMGCgxQcm90b0FjY291bnQSRAoFTG9n",
            "aW4SHC5hdC5tb2JpbGUubWFhcy5Mb2dpblJlcXVlc3QaHS5hdC5tb2JpbGUu",
            "bWFhcy5Mb2dpblJlc3BvbnNlElsKCFJlZ2lzdGVyEiYuYXQubW9iaWxlLm1h",
            "YXMuUmVnaXN0ZXJBY2NvdW50UmVxdWVzdBonLmF0Lm1vYmlsZS5tYWFzLlJl",
            "Z2lzdGVyQWNjb3VudFJlc3BvbnNlEnQKGFJlZ2lzdGVyRXhpc3RpbmdDdXN0",
            "b21lchIvLmF0Lm1vYmlsZS5tYWFzLlJlZ2lzdGVyRXhpc3RpbmdDdXN0b21l",
            "clJlcXVlc3QaJy5hdC5tb2JpbGUubWFhcy5SZWdpc3RlckFjY291bnRSZXNw",
            "b25zZRJiChRSZXF1ZXN0UGFzc3dvcmRSZXNldBIkLmF0Lm1vYmlsZS5tYWFz",
            "LlBhc3N3b3JkUmVzZXRSZXF1ZXN0GiQuYXQubW9iaWxlLm1hYXMuRW1haWxS",
            "ZXF1ZXN0UmVzcG9uc2USZwoYUmVxdWVzdE5ld0FjdGl2YXRpb25Db2RlEiUu",
            "YXQubW9iaWxlLm1hYXMuQWN0aXZhdGlvbkNvZGVSZXF1ZXN0GiQuYXQubW9i",
            "aWxlLm1hYXMuRW1haWxSZXF1ZXN0UmVzcG9uc2USQwoRRGVhY3RpdmF0ZUFj",
            "Y291bnQSFi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5nb29nbGUucHJvdG9i",
            "dWYuRW1wdHkSTwoOQ2hhbmdlUGFzc3dvcmQSJS5hdC5tb2JpbGUubWFhcy5D",
            "aGFuZ2VQYXNzd29yZFJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkS",
            "ZQoZSW5zZXJ0T3JVcGRhdGVVc2VyUHJvZmlsZRIwLmF0Lm1vYmlsZS5tYWFz",
            "Lkluc2VydE9yVXBkYXRlVXNlclByb2ZpbGVSZXF1ZXN0GhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5ElAKDkdldFVzZXJQcm9maWxlEhYuZ29vZ2xlLnByb3Rv",
            "YnVmLkVtcHR5GiYuYXQubW9iaWxlLm1hYXMuR2V0VXNlclByb2ZpbGVSZXNw",
            "b25zZUIfqgIcQXRyaXVtLk1hYXMuU2VydmljZS5BY2NvdW50c2IGcHJvdG8z"));
      // The dependency array must list every file the serialized descriptor imports, because names
      // such as the Person field type are resolved against them. Reading each dependency's
      // Descriptor also initializes that type first. The outer GeneratedClrTypeInfo passes null
      // for enums and extensions, and its nested array holds the eleven message bindings. These
      // bindings are matched by position to the messages declared in the descriptor, so reordering
      // them would attach parsers and property names to the wrong messages. Each bound
      // property-name list must follow the field order of its message. GetUserProfileResponse
      // alone also passes "Person" in the oneof-name slot, so its Person field is exposed through
      // a oneof accessor as well as a property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Dralelin.Maas.PersonBaseReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.LoginRequest), global::Dralelin.Maas.Service.Accounts.LoginRequest.Parser, new[]{ "UserName", "Password" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.LoginResponse), global::Dralelin.Maas.Service.Accounts.LoginResponse.Parser, new[]{ "AccountId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.RegisterAccountRequest), global::Dralelin.Maas.Service.Accounts.RegisterAccountRequest.Parser, new[]{ "UserName", "Password", "FirstName", "LastName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.RegisterExistingCustomerRequest), global::Dralelin.Maas.Service.Accounts.RegisterExistingCustomerRequest.Parser, new[]{ "UserName", "Password", "RegistrationCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.RegisterAccountResponse), global::Dralelin.Maas.Service.Accounts.RegisterAccountResponse.Parser, new[]{ "UserName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.PasswordResetRequest), global::Dralelin.Maas.Service.Accounts.PasswordResetRequest.Parser, new[]{ "Email" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.ActivationCodeRequest), global::Dralelin.Maas.Service.Accounts.ActivationCodeRequest.Parser, new[]{ "Email" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.ChangePasswordRequest), global::Dralelin.Maas.Service.Accounts.ChangePasswordRequest.Parser, new[]{ "CurrentPassword", "NewPassword" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.EmailRequestResponse), global::Dralelin.Maas.Service.Accounts.EmailRequestResponse.Parser, new[]{ "Email" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.InsertOrUpdateUserProfileRequest), global::Dralelin.Maas.Service.Accounts.InsertOrUpdateUserProfileRequest.Parser, new[]{ "Person" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Accounts.GetUserProfileResponse), global::Dralelin.Maas.Service.Accounts.GetUserProfileResponse.Parser, new[]{ "Person" }, new[]{ "Person" }, null, null, null)
          }));
    }

  }
}

#endregion Designer generated code
