/*
 * Builds the protobuf file descriptor for the payment provider enumerations and exposes it through
 * Descriptor. The static constructor decodes an embedded base64 serialized descriptor and passes
 * it with five enum CLR types to FileDescriptor.FromGeneratedCode. The descriptor field is
 * assigned only there.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.PaymentProvider {

  /// <summary>Holder for reflection information generated from PaymentProviderEnums.proto</summary>
  public static class PaymentProviderEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for PaymentProviderEnums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the instance cached by the static constructor, so every caller gets the same
      // object.
      get { return descriptor; }
    }
    /// <summary>
    /// Written once by the static constructor and never reassigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the class is first used, so descriptor is set before
    /// Descriptor can be read. If decoding or parsing throws, the error surfaces as a
    /// TypeInitializationException and the class stays unusable.
    /// </summary>
    static PaymentProviderEnumsReflection() {
      // The pieces are joined into one base64 payload before decoding. Changing any character
      // alters the serialized descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpQYXltZW50UHJvdmlkZXJFbnVtcy5wcm90bxIZYXQubW9iaWxlLnBheW1l",
            "bnRwcm92aWRlciovChNQYXltZW50UHJvdmlkZXJUeXBlEgoKBkxvZ1BheRAA",
            "EgwKCFRlbGVDYXNoEAEqKgoGR2VuZGVyEggKBE1hbGUQABIKCgZGZW1hbGUQ",
            "ARIKCgZEaXZlcnMQAioUCghDdXJyZW5jeRIICgRFdXJvEAAqQAoUVHJhbnNh",
            "Y3Rpb25TdGF0ZVR5cGUSDQoJUHVyY2hhc2VkEAASDAoIQ2FuY2VsZWQQARIL",
            "CgdQZW5kaW5nEAIqxQUKEVBheW1lbnRNZXRob2RUeXBlEg4KCkNyZWRpdENh",
            "cmQQABIKCgZQYXlQYWwQARILCgdJbnZvaWNlEAISDgoKUHJlcGF5bWVudBAD",
            "EhIKDkNhc2hPbkRlbGl2ZXJ5EAQSCgoGU29mb3J0EAUSDQoJUGF5ZGlyZWt0",
            "EAYSCwoHR2lyb3BheRAHEgoKBktsYXJuYRAIEg0KCUFtYXpvblBheRAJEgwK",
            "CEFwcGxlUGF5EAoSDQoJR29vZ2xlUGF5EAsSDgoKTWFzdGVyUGFzcxAMEhAK",
            "DFZpc2FDaGVja291dBANEgoKBkFsaXBheRAOEg0KCVdlQ2hhdFBheRAPEgwK",
            "CFVuaW9uUGF5EBASDgoKQmFuY29udGFjdBAREgcKA0VQUxASEgkKBWlEZWFs",
            "EBMSDgoKUHJ6ZWxld3kyNBAUEggKBFNFUEEQFRILCgdUcnVzdGx5EBYSCQoF",
            "VHdpbnQQFxIPCgtQb3N0RmluYW5jZRAYEhMKD1Bvc3RGaW5hbmNlQ2FyZBAZ",
            "EhcKE1Bvc3RGaW5hbmNlRUZpbmFuY2UQGhIUChBQb3N0RmluYW5jZVR3aW50",
            "EBsSGQoVUG9zdEZpbmFuY2VNYXN0ZXJQYXNzEBwSGwoXUG9zdEZpbmFuY2VW",
            "aXNhQ2hlY2tvdXQQHRIVChFQb3N0RmluYW5jZUFsaXBheRAeEhgKFFBvc3RG",
            "aW5hbmNlV2VDaGF0UGF5EB8SFwoTUG9zdEZpbmFuY2VVbmlvblBheRAgEhkK",
            "FVBvc3RGaW5hbmNlQmFuY29udGFjdBAhEhIKDlBvc3RGaW5hbmNlRVBTECIS",
            "FAoQUG9zdEZpbmFuY2VpRGVhbBAjEhkKFVBvc3RGaW5hbmNlUHJ6ZWxld3ky",
            "NBAkEhMKD1Bvc3RGaW5hbmNlU0VQQRAlEhYKElBvc3RGaW5hbmNlVHJ1c3Rs",
            "eRAmQiaqAiNBdHJpdW0uTWFhUy5TZXJ2aWNlLlBheW1lbnRQcm92aWRlcmIG",
            "cHJvdG8z"));
      // The empty array declares no dependency files. The enum types are matched to the
      // descriptor's enums by position, so reordering them would mispair them. The two nulls
      // register no message types and no extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {
            typeof(global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderType),
            typeof(global::Dralelin.MaaS.Service.PaymentProvider.Gender),
            typeof(global::Dralelin.MaaS.Service.PaymentProvider.Currency),
            typeof(global::Dralelin.MaaS.Service.PaymentProvider.TransactionStateType),
            typeof(global::Dralelin.MaaS.Service.PaymentProvider.PaymentMethodType),
          }, null, null));
    }
    #endregion

  }
}
#endregion Designer generated code
