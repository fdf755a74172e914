/*
 * Builds the protobuf file descriptor for the product offer messages and the two enums, and
 * exposes it through Descriptor. The static constructor joins an embedded base64 payload and
 * decodes it into descriptor bytes. It passes those bytes to FileDescriptor.FromGeneratedCode,
 * together with the Timestamp, Empty and Wrappers descriptors that type references are resolved
 * against. It also passes a table that binds each message and enum to its CLR type, parser and
 * property names. Each message class reads its own MessageDescriptor from this descriptor by
 * index; the response class below uses index 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.Maas.ProduktInfo {

/// <summary>ProduktAngebot.proto</summary>
public static class ProduktAngebotReflection {

  #region Descriptor
  /// <summary>File descriptor for ProduktAngebot.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the value set by the static constructor, which the runtime runs before this getter
    // is first reached, so callers never see it unassigned.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned exactly once, inside the static constructor, and never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once per application domain, thread-safely, before any static member is
  /// used. If decoding or building the descriptor throws, every later access to this class fails
  /// with a TypeInitializationException.
  /// </summary>
  static ProduktAngebotReflection() {
    // The chunks only form valid base64 when joined in this exact order. A damaged or reordered
    // chunk makes Convert.FromBase64String throw a FormatException, or yields bytes that the
    // descriptor parser rejects.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChRQcm9kdWt0QW5nZWJvdC5wcm90bxIOYXQubW9iaWxlLm1hYXMaH2dvb2ds",
          "ZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aG2dvb2dsZS9wcm90b2J1Zi9l",
          "bXB0eS5wcm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvIl8K",
          "HFByb3RvUHJvZHVrdEFuZ2Vib3RlUmVzcG9uc2USPwoPUHJvZHVrdEFuZ2Vi",
          "b3RlGAEgAygLMiYuYXQubW9iaWxlLm1hYXMuUHJvdG9BYm9Qcm9kdWt0QW5n",
          "ZWJvdCK1CAoWUHJvdG9BYm9Qcm9kdWt0QW5nZWJvdBIWCg5UYXJpZlZlcnNp",
          "b25JZBgBIAEoBRIRCglQcm9kdWt0SWQYAiABKAUSEQoJQW5nZWJvdElkGAMg",
          "ASgFEhkKEVZlcnRyaWVic1VtZ2VidW5nGAQgASgNEg4KBkdydXBwZRgFIAEo",
          "BRIVCg1WZXJ0cmFnc0FydElkGAYgASgJEiEKGUFid2VpY2hlbmRlTnV0emVy",
          "bW9lZ2xpY2gYByABKAgSHQoVR3V0c2NoZWluRXJmb3JkZXJsaWNoGAggASgI",
          "ElAKJlZvcmRlZmluaWVydGVyVWViZXJnZW9yZG5ldGVyVmVydHJhZ0lkGAkg",
          "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWVIAIgBARI+ChNGcmVp",
          "Z2FiZVZlcmZhaHJlbklkGAogASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmlu",
          "Z1ZhbHVlSAGIAQESLQoJR3VlbHRpZ0FiGAsgASgLMhouZ29vZ2xlLnByb3Rv",
          "YnVmLlRpbWVzdGFtcBJDChlWb3JiZXJlY2huZXRlclByZWlzSW5DZW50GAwg",
          "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWVIAogBARIjChZTdGFu",
          "ZGFyZFJlbGF0aW9uTnVtbWVyGA0gASgJSAOIAQESKAobU3RhbmRhcmRSZWxh",
          "dGlvbkJlemVpY2hudW5nGA4gASgJSASIAQESGAoLQW56ZWlnZU5hbWUYDyAB",
          "KAlIBYgBARIXCgpVbnRlcnRpdGVsGBAgASgJSAaIAQESGQoMQmVzY2hyZWli",
          "dW5nGBEgASgJSAeIAQESEQoEQmlsZBgSIAEoDEgIiAEBEh0KFUJlc3RlbGxl",
          "bkJpc01vbmF0c3RhZxgTIAEoBRIjChtCZXN0ZWxsdW5nTWF4TW9uYXRlSW1W",
          "b3JhdXMYFCABKAUSHQoVS3VlbmRpZ2VuQmlzTW9uYXRzdGFnGBUgASgFEhkK",
          "EVBhdXNlQmlzTW9uYXRzdGFnGBYgASgFElAKGFZlcmZ1ZWdiYXJlQXVzZ2Fi",
          "ZWZvcm1lbhgXIAMoCzIuLmF0Lm1vYmlsZS5tYWFzLlByb3RvUHJvZHVrdEFu",
          "Z2Vib3RBdXNnYWJlZm9ybUIpCidfVm9yZGVmaW5pZXJ0ZXJVZWJlcmdlb3Jk",
          "bmV0ZXJWZXJ0cmFnSWRCFgoUX0ZyZWlnYWJlVmVyZmFocmVuSWRCHAoaX1Zv",
          "cmJlcmVjaG5ldGVyUHJlaXNJbkNlbnRCGQoXX1N0YW5kYXJkUmVsYXRpb25O",
          "dW1tZXJCHgocX1N0YW5kYXJkUmVsYXRpb25CZXplaWNobnVuZ0IOCgxfQW56",
          "ZWlnZU5hbWVCDQoLX1VudGVydGl0ZWxCDwoNX0Jlc2NocmVpYnVuZ0IHCgVf",
          "QmlsZCJ+Ch5Qcm90b1Byb2R1a3RBbmdlYm90QXVzZ2FiZWZvcm0SEQoJQW5n",
          "ZWJvdElkGAEgASgFEhUKDUF1c2dhYmVmb3JtSWQYAiABKAUSFAoMQmVzY2hy",
          "ZWlidW5nGAMgASgJEhwKFE1pblRhZ2VWb3JCZXN0ZWxsdW5nGAQgASgFIkEK",
          "FUNoZWNrR3V0c2NoZWluUmVxdWVzdBIVCg1HdXRzY2hlaW5Db2RlGAEgASgJ",
          "EhEKCUFuZ2Vib3RJZBgCIAEoBSLoAQoWQ2hlY2tHdXRzY2hlaW5SZXNwb25z",
          "ZRI0CgZSZXN1bHQYASABKA4yJC5hdC5tb2JpbGUubWFhcy5HdXRzY2hlaW5D",
          "aGVja1Jlc3VsdBJLChZVZWJlcmdlb3JkbmV0ZXJWZXJ0cmFnGAIgASgLMiYu",
          "YXQubW9iaWxlLm1hYXMuVWViZXJnZW9yZG5ldGVyVmVydHJhZ0gAiAEBEhwK",
          "D1Jlc3RQcmVpc0luQ2VudBgDIAEoBUgBiAEBQhkKF19VZWJlcmdlb3JkbmV0",
          "ZXJWZXJ0cmFnQhIKEF9SZXN0UHJlaXNJbkNlbnQifQoWVWViZXJnZW9yZG5l",
          "dGVyVmVydHJhZxISCgpGaXJtZW5OYW1lGAEgASgJEjcKA1R5cBgCIAEoDjIq",
          "LmF0Lm1vYmlsZS5tYWFzLlVlYmVyZ2VvcmRuZXRlclZlcnRyYWdzVHlwEhYK",
          "DlphaGx1bmdzQW50ZWlsGAMgASgJKk4KFEd1dHNjaGVpbkNoZWNrUmVzdWx0",
          "Eg4KClZlcmZ1ZWdiYXIQABINCglVbmd1ZWx0aWcQARIXChNBbmdlYm90Tmlj",
          "aHRFcmxhdWJ0EAIqMwoaVWViZXJnZW9yZG5ldGVyVmVydHJhZ3NUeXASCQoF",
          "RmlybWEQABIKCgZTY2h1bGUQATLiAQoTUHJvdG9Qcm9kdWt0QW5nZWJvdBJa",
          "ChJHZXRQcm9kdWt0QW5nZWJvdGUSFi5nb29nbGUucHJvdG9idWYuRW1wdHka",
          "LC5hdC5tb2JpbGUubWFhcy5Qcm90b1Byb2R1a3RBbmdlYm90ZVJlc3BvbnNl",
          "Em8KHkNoZWNrR3V0c2NoZWluRm9yU3lzdGVtQW5nZWJvdBIlLmF0Lm1vYmls",
          "ZS5tYWFzLkNoZWNrR3V0c2NoZWluUmVxdWVzdBomLmF0Lm1vYmlsZS5tYWFz",
          "LkNoZWNrR3V0c2NoZWluUmVzcG9uc2VCGqoCF0F0cml1bS5NYWFzLlByb2R1",
          "a3RJbmZvYgZwcm90bzM="));
    // The enum array and the message array are paired with the descriptor's enums and messages by
    // position, so ProtoProduktAngeboteResponse must stay first to match MessageTypes[0]. Each
    // message entry gives its properties in field order; for example, ProtoAboProduktAngebot lists
    // 23 names. The second name array lists presence-tracking oneofs, which cover nine of those
    // fields. Only CheckGutscheinResponse and ProtoAboProduktAngebot have such oneofs; the other
    // entries pass null.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Dralelin.Maas.ProduktInfo.GutscheinCheckResult), typeof(global::Dralelin.Maas.ProduktInfo.UebergeordneterVertragsTyp), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.ProtoProduktAngeboteResponse), global::Dralelin.Maas.ProduktInfo.ProtoProduktAngeboteResponse.Parser, new[]{ "ProduktAngebote" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot), global::Dralelin.Maas.ProduktInfo.ProtoAboProduktAngebot.Parser, new[]{ "TarifVersionId", "ProduktId", "AngebotId", "VertriebsUmgebung", "Gruppe", "VertragsArtId", "AbweichendeNutzermoeglich", "GutscheinErforderlich", "VordefinierterUebergeordneterVertragId", "FreigabeVerfahrenId", "GueltigAb", "VorberechneterPreisInCent", "StandardRelationNummer", "StandardRelationBezeichnung", "AnzeigeName", "Untertitel", "Beschreibung", "Bild", "BestellenBisMonatstag", "BestellungMaxMonateImVoraus", "KuendigenBisMonatstag", "PauseBisMonatstag", "VerfuegbareAusgabeformen" }, new[]{ "VordefinierterUebergeordneterVertragId", "FreigabeVerfahrenId", "VorberechneterPreisInCent", "StandardRelationNummer", "StandardRelationBezeichnung", "AnzeigeName", "Untertitel", "Beschreibung", "Bild" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.ProtoProduktAngebotAusgabeform), global::Dralelin.Maas.ProduktInfo.ProtoProduktAngebotAusgabeform.Parser, new[]{ "AngebotId", "AusgabeformId", "Beschreibung", "MinTageVorBestellung" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.CheckGutscheinRequest), global::Dralelin.Maas.ProduktInfo.CheckGutscheinRequest.Parser, new[]{ "GutscheinCode", "AngebotId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.CheckGutscheinResponse), global::Dralelin.Maas.ProduktInfo.CheckGutscheinResponse.Parser, new[]{ "Result", "UebergeordneterVertrag", "RestPreisInCent" }, new[]{ "UebergeordneterVertrag", "RestPreisInCent" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.Maas.ProduktInfo.UebergeordneterVertrag), global::Dralelin.Maas.ProduktInfo.UebergeordneterVertrag.Parser, new[]{ "FirmenName", "Typ", "ZahlungsAnteil" }, null, null, null, null)
          }));
  }
  #endregion

}

}

#endregion Designer generated code
