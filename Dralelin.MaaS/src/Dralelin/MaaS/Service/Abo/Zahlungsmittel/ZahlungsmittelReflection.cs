/*
 * Builds, once per process, the protobuf file descriptor that ties three message types to their
 * parsers and property names for reflection. The static constructor decodes an embedded serialized
 * descriptor and resolves it against the Timestamp and payment-provider descriptors it depends on.
 * It then stores the result in a private field that Descriptor exposes read-only.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Dralelin.Maas.Service.Abo.Zahlungsmittel;

public static class ZahlungsmittelReflection
{
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first access to
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>Gets the file descriptor.</summary>
    public static pbr::FileDescriptor Descriptor => descriptor;

    static ZahlungsmittelReflection()
    {
        // If the Base64 text is malformed, this throws a FormatException; because it is inside a
        // static constructor, every later use of the class then fails with a
        // TypeInitializationException.
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "ChRaYWhsdW5nc21pdHRlbC5wcm90bxIRYXQubW9iaWxlLnZlcnRyYWcaH2dv",
                "b2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aHFBheW1lbnRQcm92aWRl",
                "ck9iamVjdHMucHJvdG8i1gIKGlByb3RvVmVydHJhZ1phaGx1bmdzbWl0dGVs",
                "EhQKDEt1bmRlbk51bW1lchgBIAEoBRItCglHdWVsdGlnQWIYAiABKAsyGi5n",
                "b29nbGUucHJvdG9idWYuVGltZXN0YW1wEjMKCkd1ZWx0aWdCaXMYAyABKAsy",
                "Gi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wSAGIAQESHAoUWmFobHVuZ3Nt",
                "aXR0ZWxHcnVwcGUYBCABKAkSOgoEU2VwYRgFIAEoCzIqLmF0Lm1vYmlsZS52",
                "ZXJ0cmFnLlByb3RvWmFobHVuZ3NtaXR0ZWxTZXBhSAASOAoDUHNwGAYgASgL",
                "MikuYXQubW9iaWxlLnZlcnRyYWcuUHJvdG9aYWhsdW5nc21pdHRlbFBTUEgA",
                "QhsKGVphaGx1bmdzbWl0dGVsSW5mb3JtYXRpb25CDQoLX0d1ZWx0aWdCaXMi",
                "WQoWUHJvdG9aYWhsdW5nc21pdHRlbFBTUBI/Cg1QYXltZW50TWV0aG9kGAEg",
                "ASgLMiguYXQubW9iaWxlLnBheW1lbnRwcm92aWRlci5QYXltZW50TWV0aG9k",
                "IkYKF1Byb3RvWmFobHVuZ3NtaXR0ZWxTZXBhEhAKCEJhbmtuYW1lGAEgASgJ",
                "EgsKA0JpYxgCIAEoCRIMCgRJYmFuGAMgASgJQimqAiZBdHJpdW0uTWFhcy5T",
                "ZXJ2aWNlLkFiby5aYWhsdW5nc21pdHRlbGIGcHJvdG8z"));
        // The dependency descriptors let referenced types resolve. Each type entry pairs a CLR
        // type and its parser with property names in field order. The first entry also lists two
        // oneof names, ZahlungsmittelInformation and GueltigBis. The outer nulls mean no top-level
        // enums or extensions.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(
            descriptorData,
            new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderObjectsReflection.Descriptor, },
            new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoVertragZahlungsmittel), global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoVertragZahlungsmittel.Parser, new[]{ "KundenNummer", "GueltigAb", "GueltigBis", "ZahlungsmittelGruppe", "Sepa", "Psp" }, new[]{ "ZahlungsmittelInformation", "GueltigBis" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelPSP), global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelPSP.Parser, new[]{ "PaymentMethod" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelSepa), global::Dralelin.Maas.Service.Abo.Zahlungsmittel.ProtoZahlungsmittelSepa.Parser, new[]{ "Bankname", "Bic", "Iban" }, null, null, null, null)
            }));
    }
    #endregion
}
#endregion
