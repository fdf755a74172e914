/*
 * Builds the protobuf file descriptor for the SignStaticEntitlementRequest and
 * SignStaticEntitlementReply message types once, and exposes it through a read-only property. The
 * static constructor decodes an embedded Base64 byte string. It then passes the bytes to
 * FileDescriptor.FromGeneratedCode, along with the Timestamp, wrapper and TicketBase descriptors
 * it depends on and type info linking each message class to its parser and property names. The
 * first access to the class runs that constructor before Descriptor returns, so the field is
 * always set when read.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.Signierung {

/// <summary>Holder for reflection information generated from Signierung.proto</summary>
public static class SignierungReflection {

  #region Descriptor
  /// <summary>
  /// Returns the shared instance built by the static constructor; no descriptor is created here.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Written only in the static constructor and read-only afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this at most once per type. If decoding or descriptor building throws, every
  /// later access to the class fails with a TypeInitializationException.
  /// </summary>
  static SignierungReflection() {
    // The chunks are joined before decoding; malformed Base64 would raise a FormatException here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChBTaWduaWVydW5nLnByb3RvEhRhdC5tb2JpbGUuc2lnbmllcnVuZxofZ29v",
          "Z2xlL3Byb3RvYnVmL3RpbWVzdGFtcC5wcm90bxoeZ29vZ2xlL3Byb3RvYnVm",
          "L3dyYXBwZXJzLnByb3RvGhBUaWNrZXRCYXNlLnByb3RvIvgFChxTaWduU3Rh",
          "dGljRW50aXRsZW1lbnRSZXF1ZXN0EhEKCU1hbmRhbnRJZBgBIAEoBRIWCg5U",
          "YXJpZlZlcnNpb25JZBgCIAEoBRIQCghUYXJpZlR5cBgDIAEoBRIRCglQcm9k",
          "dWt0SWQYBCABKAUSMAoKUHJlaXNzdHVmZRgFIAEoCzIcLmdvb2dsZS5wcm90",
          "b2J1Zi5TdHJpbmdWYWx1ZRI8ChZTdGFydFRhcmlmZ2ViaWV0TnVtbWVyGAYg",
          "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlEjsKFVppZWxUYXJp",
          "ZmdlYmlldE51bW1lchgHIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
          "YWx1ZRIdChVWaWFUYXJpZmdlYmlldE51bW1lcm4YCCADKA0SOAoSSGFsdGVz",
          "dGVsbGVuTnVtbWVyGAkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
          "bHVlEi4KCFJlbGF0aW9uGAogASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmlu",
          "Z1ZhbHVlEjYKEkd1ZWx0aWdrZWl0c2JlZ2lubhgLIAEoCzIaLmdvb2dsZS5w",
          "cm90b2J1Zi5UaW1lc3RhbXASFwoPRmFocmdhc3RWb3JuYW1lGAwgASgJEhgK",
          "EEZhaHJnYXN0TmFjaG5hbWUYDSABKAkSOAoURmFocmdhc3RHZWJ1cnRzZGF0",
          "dW0YDiABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEjsKEkZhaHJn",
          "YXN0R2VzY2hsZWNodBgPIAEoDjIfLmF0Lm1vYmlsZS5tYWFzLlZkdkthR2Vz",
          "Y2hsZWNodBI+ChhQcmVpc0lua2x1c2l2ZU13c3RJbkNlbnQYECABKAsyHC5n",
          "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWUSMAoLUHJlaXNNd3N0SWQYESAB",
          "KAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZSKTAQoaU2lnblN0YXRp",
          "Y0VudGl0bGVtZW50UmVwbHkSJgoGVGlja2V0GAEgASgLMhYuYXQubW9iaWxl",
          "Lm1hYXMuVGlja2V0EhsKE0JlcmVjaHRpZ3VuZ3NudW1tZXIYAiABKA0SGgoS",
          "QmVyZWNodGlndW5nc09yZ0lkGAMgASgNEhQKDFRhcmlmQmVyZWljaBgEIAEo",
          "DDKLAQoKU2lnbmllcnVuZxJ9ChVTaWduU3RhdGljRW50aXRsZW1lbnQSMi5h",
          "dC5tb2JpbGUuc2lnbmllcnVuZy5TaWduU3RhdGljRW50aXRsZW1lbnRSZXF1",
          "ZXN0GjAuYXQubW9iaWxlLnNpZ25pZXJ1bmcuU2lnblN0YXRpY0VudGl0bGVt",
          "ZW50UmVwbHlCIaoCHkF0cml1bS5NYWFTLlNlcnZpY2UuU2lnbmllcnVuZ2IG",
          "cHJvdG8z"));
    // Reading each dependency's Descriptor runs that class's own initializer first. Message
    // entries are matched to the encoded messages by position, so their order and each
    // property-name list must follow the encoded definitions. The null arguments mean no
    // file-level enums and no oneofs or nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Dralelin.Maas.Service.Tickets.TicketBaseReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Signierung.SignStaticEntitlementRequest), global::Dralelin.MaaS.Service.Signierung.SignStaticEntitlementRequest.Parser, new[]{ "MandantId", "TarifVersionId", "TarifTyp", "ProduktId", "Preisstufe", "StartTarifgebietNummer", "ZielTarifgebietNummer", "ViaTarifgebietNummern", "HaltestellenNummer", "Relation", "Gueltigkeitsbeginn", "FahrgastVorname", "FahrgastNachname", "FahrgastGeburtsdatum", "FahrgastGeschlecht", "PreisInklusiveMwstInCent", "PreisMwstId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Signierung.SignStaticEntitlementReply), global::Dralelin.MaaS.Service.Signierung.SignStaticEntitlementReply.Parser, new[]{ "Ticket", "Berechtigungsnummer", "BerechtigungsOrgId", "TarifBereich" }, null, null, null, null)
        }));
  }
  #endregion

}

}
#endregion Designer generated code
