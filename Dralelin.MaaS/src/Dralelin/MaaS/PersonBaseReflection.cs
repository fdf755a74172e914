/*
 * Builds and exposes the protobuf file descriptor for the Person and Address messages and the
 * Gender enum. The static constructor decodes an embedded base64 descriptor and passes it to
 * FileDescriptor.FromGeneratedCode. It also passes the descriptors of the library's wrapper and
 * timestamp types, which this one depends on, and type info that links each descriptor entry to
 * its generated C# type. That type info gives each message its parser and property names, so
 * reflection-based code such as JSON formatting can reach the generated classes. The work runs
 * once, in the static constructor, and Descriptor then returns the cached value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas {

  /// <summary>Holder for reflection information generated from PersonBase.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class PersonBaseReflection {

    #region Descriptor
    /// <summary>File descriptor for PersonBase.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static PersonBaseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBQZXJzb25CYXNlLnByb3RvEg5hdC5tb2JpbGUubWFhcxoeZ29vZ2xlL3By",
            "b3RvYnVmL3dyYXBwZXJzLnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGltZXN0",
            "YW1wLnByb3RvIoYDCgZQZXJzb24SNAoOU2FsdXRhdGlvbkNvZGUYASABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSLwoJVGl0bGVDb2RlGAIg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEhEKCUZpcnN0TmFt",
            "ZRgDIAEoCRIuCghMYXN0TmFtZRgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRIxCghCaXJ0aERheRgFIAEoCzIaLmdvb2dsZS5wcm90b2J1",
            "Zi5UaW1lc3RhbXBIAIgBARImCgZHZW5kZXIYBiABKA4yFi5hdC5tb2JpbGUu",
            "bWFhcy5HZW5kZXISLQoHQWRkcmVzcxgHIAEoCzIXLmF0Lm1vYmlsZS5tYWFz",
            "LkFkZHJlc3NIAYgBARIvCgpDdXN0b21lcklkGAggASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkludDMyVmFsdWVCCwoJX0JpcnRoRGF5QgoKCF9BZGRyZXNzIq4C",
            "CgdBZGRyZXNzEiwKBlN0cmVldBgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRIxCgtIb3VzZU51bWJlchgCIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRI0Cg5Ib3VzZU51bWJlckV4dBgDIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRItCgdaaXBDb2RlGAQgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEioKBFRvd24YBSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUSMQoLQ291bnRyeUNvZGUYBiAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWUqSwoGR2VuZGVyEg8K",
            "C05vbmVVbmtub3duEAASCAoETWFsZRABEgoKBkZlbWFsZRACEgsKB0RpdmVy",
            "c2UQAxINCglKdXJpZGljYWwQBEIOqgILQXRyaXVtLk1hYXNiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Dralelin.Maas.Gender), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Person), global::Dralelin.Maas.Person.Parser, new[]{ "SalutationCode", "TitleCode", "FirstName", "LastName", "BirthDay", "Gender", "Address", "CustomerId" }, new[]{ "BirthDay", "Address" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Address), global::Dralelin.Maas.Address.Parser, new[]{ "Street", "HouseNumber", "HouseNumberExt", "ZipCode", "Town", "CountryCode" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
