/*
 * Builds and exposes the protobuf file descriptor that describes the AccountErrorCodes enum. The
 * static constructor decodes an embedded base64 descriptor into bytes. It passes them to
 * FileDescriptor.FromGeneratedCode with an empty dependency list and type info that names
 * AccountErrorCodes as the only generated enum, with no message types. Because this happens in the
 * static constructor, it runs once, before the Descriptor getter first returns, and the getter
 * then hands back the cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas {

  /// <summary>Holder for reflection information generated from AccountErrors.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class AccountErrorsReflection {

    #region Descriptor
    /// <summary>File descriptor for AccountErrors.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor; the getter relies on the runtime running that
    /// constructor before any static member of the class is used.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static AccountErrorsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNBY2NvdW50RXJyb3JzLnByb3RvEg5hdC5tb2JpbGUubWFhcyrmBAoRQWNj",
            "b3VudEVycm9yQ29kZXMSEQoNRV9Vc2VyVW5rbm93bhAAEhoKFkVfVXNlckFs",
            "cmVhZHlBY3RpdmF0ZWQQARIXChNFX1VzZXJBbHJlYWR5RXhpc3RzEAISEgoO",
            "RV9Vc2VyUmVhZE9ubHkQAxIVChFFX1Bhc3N3b3JkSW52YWxpZBAEEhUKEUVf",
            "Q3VzdG9tZXJVbmtub3duEAUSIwofRV9DdXN0b21lck5vdFVuaXF1ZWx5SWRl",
            "bnRpZmllZBAGEhwKGEVfQ3VzdG9tZXJBbHJlYWR5SGFzVXNlchAHEiAKHEVf",
            "Q3VzdG9tZXJOb3RPbmxpbmVBdmFpbGFibGUQCBIcChhFX1VzZXJBbHJlYWR5",
            "SGFzQ3VzdG9tZXIQCRIXChNFX1Bhc3N3b3JkVW5jaGFuZ2VkEAoSKAokRV9D",
            "dXN0b21lckVtYWlsRG9lc05vdEVxdWFsVXNlckVtYWlsEAsSIwofRV9Vc2Vy",
            "RW1haWxEb2VzTm90RXF1YWxVc2VyTmFtZRAMEhcKE0VfVXNlckhhc05vUGFz",
            "c3dvcmQQDRIcChhFX1VzZXJBbHJlYWR5SGFzUGFzc3dvcmQQDhISCg5FX1Rv",
            "a2VuRXhwaXJlZBAPEhIKDkVfVG9rZW5JbnZhbGlkEBASGgoWRV9DdXN0b21l",
            "ckVtYWlsTWlzc2luZxAREhgKFEVfQ3JlZGVudGlhbHNJbnZhbGlkEBISIQod",
            "RV9FeGlzdGluZ0N1c3RvbWVyRGF0YUNoYW5nZWQQExIkCiBFX05vbkxhdGlu",
            "Q2hhcmFjdGVyc05vdFN1cHBvcnRlZBAUQg6qAgtBdHJpdW0uTWFhc2IGcHJv",
            "dG8z"));
      // The empty dependency array means this descriptor is built without reference to any other
      // file descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Dralelin.Maas.AccountErrorCodes), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
