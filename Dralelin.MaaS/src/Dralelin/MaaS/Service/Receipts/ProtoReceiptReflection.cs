#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.Service.Receipts {

  /// <summary>Holder for reflection information generated from ProtoReceipt.proto</summary>
  public static class ProtoReceiptReflection {

    #region Descriptor
    /// <summary>
    /// Returns the field set by the static constructor; if that constructor threw, reading this
    /// property raises TypeInitializationException instead of returning null.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only once, in the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to any static member of this class.
    /// </summary>
    static ProtoReceiptReflection() {
      // The concatenated string is Base64 for the serialized descriptor; a malformed string would
      // make FromBase64String throw FormatException and fail type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJQcm90b1JlY2VpcHQucHJvdG8SDmF0Lm1vYmlsZS5tYWFzGhBUaWNrZXRC",
            "YXNlLnByb3RvGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJvdG8aHmdvb2ds",
            "ZS9wcm90b2J1Zi93cmFwcGVycy5wcm90bxofZ29vZ2xlL3Byb3RvYnVmL3Rp",
            "bWVzdGFtcC5wcm90byIgCg5SZWNlaXB0UmVxdWVzdBIOCgZDYXJ0SWQYASAB",
            "KAkiPgoRQWJvUmVjZWlwdFJlcXVlc3QSEgoKVmVydHJhZ3NJZBgBIAEoBRIV",
            "Cg1QZXJpb2RzQW1vdW50GAIgASgFIkcKFlJlcXVlc3RSZWNlaXB0UmVzcG9u",
            "c2USLQoGU3RhdHVzGAEgASgOMh0uYXQubW9iaWxlLm1hYXMuUmVjZWlwdFN0",
            "YXR1cyI4CglQdXJjaGFzZXMSKwoJUHVyY2hhc2VzGAEgAygLMhguYXQubW9i",
            "aWxlLm1hYXMuUHVyY2hhc2Ui8AEKCFB1cmNoYXNlEiwKBkNhcnRJZBgDIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIWCg5DdXN0b21lck51",
            "bWJlchgBIAEoCRIwCgxQdXJjaGFzZURhdGUYAiABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEjYKCFByb2R1Y3RzGAQgAygLMiQuYXQubW9iaWxl",
            "Lm1hYXMuUHVyY2hhc2VQcm9kdWt0RW50cnkSNAoNcmVjZWlwdFN0YXR1cxgF",
            "IAEoDjIdLmF0Lm1vYmlsZS5tYWFzLlJlY2VpcHRTdGF0dXMi/gIKFFB1cmNo",
            "YXNlUHJvZHVrdEVudHJ5EhMKC1Byb2R1Y3ROYW1lGAEgASgJEhMKC1ByaWNl",
            "SW5DZW50GAIgASgFEi8KCVByaWNlVGllchgDIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZRItCglWYWxpZEZyb20YBCABKAsyGi5nb29nbGUu",
            "cHJvdG9idWYuVGltZXN0YW1wEi4KClZhbGlkVW50aWwYBSABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wEkEKDlRyYXZlbFJlbGF0aW9uGAYgASgL",
            "MikuYXQubW9iaWxlLm1hYXMuVHJhdmVsUmVsYXRpb25EZXNjcmlwdGlvbhIy",
            "CgxQcm9kdWN0R3JvdXAYByABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5n",
            "VmFsdWUSNQoPUHJvZHVjdENhdGVnb3J5GAggASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlN0cmluZ1ZhbHVlKm0KDVJlY2VpcHRTdGF0dXMSCwoHUGVuZGluZxAA",
            "Eg0KCUF2YWlsYWJsZRABEggKBFNlbnQQAhIVChFUcmFuc2FjdGlvbkZhaWxl",
            "ZBADEhEKDVJlY2VpcHRGYWlsZWQQBBIMCghOb3RGb3VuZBAFMpYCCgxQcm90",
            "b1JlY2VpcHQSTAoXR2V0UHVyY2hhc2VzRm9yQ3VzdG9tZXISFi5nb29nbGUu",
            "cHJvdG9idWYuRW1wdHkaGS5hdC5tb2JpbGUubWFhcy5QdXJjaGFzZXMSWAoO",
            "UmVxdWVzdFJlY2VpcHQSHi5hdC5tb2JpbGUubWFhcy5SZWNlaXB0UmVxdWVz",
            "dBomLmF0Lm1vYmlsZS5tYWFzLlJlcXVlc3RSZWNlaXB0UmVzcG9uc2USXgoR",
            "UmVxdWVzdEFib1JlY2VpcHQSIS5hdC5tb2JpbGUubWFhcy5BYm9SZWNlaXB0",
            "UmVxdWVzdBomLmF0Lm1vYmlsZS5tYWFzLlJlcXVlc3RSZWNlaXB0UmVzcG9u",
            "c2VCH6oCHEF0cml1bS5NYWFzLlNlcnZpY2UuUmVjZWlwdHNiBnByb3RvMw=="));
      // Reading each dependency's Descriptor triggers that file's own static constructor, so the
      // ticket base, Empty, wrappers and Timestamp descriptors exist before type references are
      // resolved against them. The type info lists one enum and six messages in the descriptor's
      // declaration order. Each message entry pairs its CLR type with its parser and property
      // names, which must match the descriptor's fields in order. The Purchases property is named
      // "Purchases_" because a C# member cannot share the name of its enclosing type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dralelin.Maas.Service.Tickets.TicketBaseReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Dralelin.Maas.Service.Receipts.ReceiptStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.ReceiptRequest), global::Dralelin.Maas.Service.Receipts.ReceiptRequest.Parser, new[]{ "CartId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.AboReceiptRequest), global::Dralelin.Maas.Service.Receipts.AboReceiptRequest.Parser, new[]{ "VertragsId", "PeriodsAmount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.RequestReceiptResponse), global::Dralelin.Maas.Service.Receipts.RequestReceiptResponse.Parser, new[]{ "Status" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.Purchases), global::Dralelin.Maas.Service.Receipts.Purchases.Parser, new[]{ "Purchases_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.Purchase), global::Dralelin.Maas.Service.Receipts.Purchase.Parser, new[]{ "CartId", "CustomerNumber", "PurchaseDate", "Products", "ReceiptStatus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.Service.Receipts.PurchaseProduktEntry), global::Dralelin.Maas.Service.Receipts.PurchaseProduktEntry.Parser, new[]{ "ProductName", "PriceInCent", "PriceTier", "ValidFrom", "ValidUntil", "TravelRelation", "ProductGroup", "ProductCategory" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
