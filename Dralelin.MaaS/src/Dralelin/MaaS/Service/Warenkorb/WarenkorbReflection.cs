#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.Warenkorb {

  /// <summary>Holder for reflection information of the shopping cart messages</summary>
  public static class WarenkorbReflection {

    #region Descriptor
    /// <summary>File descriptor for the shopping cart messages</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter adds no locking or null check of its own: C# runs the static constructor before
      // this member is first reached, so callers see the finished descriptor. If that constructor
      // threw, every access raises TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below and never reassigned afterwards, so all readers
    /// share one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once, before the first access to any static member of the
    /// class, and serializes concurrent first accesses. Any exception from decoding or descriptor
    /// construction therefore leaves the whole class unusable for the lifetime of the application
    /// domain.
    /// </summary>
    static WarenkorbReflection() {
      // The fragments are concatenated first and only then decoded, because a fragment boundary
      // need not fall on a four-character Base64 group. The resulting bytes are the serialized
      // file descriptor that FromGeneratedCode parses. Convert.FromBase64String throws
      // FormatException if the joined text is not valid Base64, which would surface as a type
      // initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9XYXJlbmtvcmIucHJvdG8SE2F0Lm1vYmlsZS53YXJlbmtvcmIaH2dvb2ds",
            "ZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aHmdvb2dsZS9wcm90b2J1Zi93",
            "cmFwcGVycy5wcm90bxoQVGlja2V0QmFzZS5wcm90bxoaUGF5bWVudFByb3Zp",
            "ZGVyRW51bXMucHJvdG8i7QIKCVdhcmVua29yYhIRCglNYW5kYW50SWQYASAB",
            "KAUSFAoMS3VuZGVuTnVtbWVyGAIgASgFEkIKF0F1ZnJ1ZkR1cmNoRXh0ZXJu",
            "ZUFwcElkGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlSACI",
            "AQESOwoHUGF5bWVudBgEIAEoCzIlLmF0Lm1vYmlsZS53YXJlbmtvcmIuV2Fy",
            "ZW5rb3JiUGF5bWVudEgBiAEBEjoKDldhcmVua29yYkl0ZW1zGAUgAygLMiIu",
            "YXQubW9iaWxlLndhcmVua29yYi5XYXJlbmtvcmJJdGVtEkQKCUFib0FubGFn",
            "ZRgGIAEoCzIsLmF0Lm1vYmlsZS53YXJlbmtvcmIuV2FyZW5rb3JiQWJvQW5s",
            "YWdlRGF0ZW5IAogBAUIaChhfQXVmcnVmRHVyY2hFeHRlcm5lQXBwSWRCCgoI",
            "X1BheW1lbnRCDAoKX0Fib0FubGFnZSLyAQoQV2FyZW5rb3JiUGF5bWVudBI5",
            "CgRTZXBhGAEgASgLMikuYXQubW9iaWxlLndhcmVua29yYi5XYXJlbmtvcmJQ",
            "YXltZW50U2VwYUgAEjcKA1BzcBgCIAEoCzIoLmF0Lm1vYmlsZS53YXJlbmtv",
            "cmIuV2FyZW5rb3JiUGF5bWVudFBzcEgAEj8KFFphaGx1bmdzbWl0dGVsR3J1",
            "cHBlGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlSAGIAQFC",
            "EAoOWmFobHVuZ3NtaXR0ZWxCFwoVX1phaGx1bmdzbWl0dGVsR3J1cHBlIiQK",
            "FFdhcmVua29yYlBheW1lbnRTZXBhEgwKBEliYW4YASABKAkixAEKE1dhcmVu",
            "a29yYlBheW1lbnRQc3ASFwoPUGF5bWVudE1ldGhvZElkGAEgASgJEkcKEVBh",
            "eW1lbnRNZXRob2RUeXBlGAIgASgOMiwuYXQubW9iaWxlLnBheW1lbnRwcm92",
            "aWRlci5QYXltZW50TWV0aG9kVHlwZRJLChNQYXltZW50UHJvdmlkZXJUeXBl",
            "GAMgASgOMi4uYXQubW9iaWxlLnBheW1lbnRwcm92aWRlci5QYXltZW50UHJv",
            "dmlkZXJUeXBlIvQBChdXYXJlbmtvcmJBYm9BbmxhZ2VEYXRlbhIwCgxBYm9H",
            "dWVsdGlnQWIYASABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEkQK",
            "EkFid2VpY2hlbmRlck51dHplchgCIAEoCzIjLmF0Lm1vYmlsZS53YXJlbmtv",
            "cmIuV2FyZW5rb3JiS3VuZGVIAIgBARI4Cg1HdXRzY2hlaW5Db2RlGAMgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlSAGIAQFCFQoTX0Fid2Vp",
            "Y2hlbmRlck51dHplckIQCg5fR3V0c2NoZWluQ29kZSLoAwoOV2FyZW5rb3Ji",
            "S3VuZGUSEAoIQW5yZWRlSWQYASABKAkSMwoKR2VzY2hsZWNodBgCIAEoDjIf",
            "LmF0Lm1vYmlsZS5tYWFzLlZkdkthR2VzY2hsZWNodBIyCgdUaXRsZUlkGAMg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlSACIAQESDwoHVm9y",
            "bmFtZRgEIAEoCRIQCghOYWNobmFtZRgFIAEoCRIwCgVFbWFpbBgGIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZUgBiAEBEjUKDEdlYnVydHNk",
            "YXR1bRgHIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXBIAogBARIP",
            "CgdTdHJhc3NlGAggASgJEhIKCkhhdXNudW1tZXIYCSABKAkSOwoQSGF1c251",
            "bW1lclp1c2F0ehgKIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1",
            "ZUgDiAEBEhQKDFBvc3RsZWl0emFobBgLIAEoCRILCgNPcnQYDCABKAkSDgoG",
            "TGFuZElkGA0gASgJQgoKCF9UaXRsZUlkQggKBl9FbWFpbEIPCg1fR2VidXJ0",
            "c2RhdHVtQhMKEV9IYXVzbnVtbWVyWnVzYXR6IrIJCg1XYXJlbmtvcmJJdGVt",
            "EhYKDlRhcmlmVmVyc2lvbklkGAEgASgFEhAKCFRhcmlmVHlwGAIgASgFEhEK",
            "CVByb2R1a3RJZBgDIAEoBRI+ChNBYm9Qcm9kdWt0QW5nZWJvdElkGAQgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlSACIAQESOQoTUHJvZHVr",
            "dEJlc2NocmVpYnVuZxgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdW",
            "YWx1ZRITCgtQcmVpc0luQ2VudBgGIAEoBRIXCg9QcmVpc013c3RJbkNlbnQY",
            "ByABKAUSEwoLUHJlaXNNd3N0SWQYCCABKAUSMAoKUHJlaXNzdHVmZRgJIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZRIUCgxIYXVwdFByb2R1",
            "a3QYCiABKAgSPAoWU3RhcnRUYXJpZmdlYmlldE51bW1lchgLIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZRJAChVaaWVsVGFyaWZnZWJpZXRO",
            "dW1tZXIYDCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVIAYgB",
            "ARIdChVWaWFUYXJpZmdlYmlldE51bW1lcm4YDSADKA0SQgoXU3RhcnRIYWx0",
            "ZXN0ZWxsZW5OdW1tZXIYDiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVIAogBARJHChxTdGFydEhhbHRlc3RlbGxlbkJlemVpY2hudW5nGA8g",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlSAOIAQESMwoIUmVs",
            "YXRpb24YECABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWVIBIgB",
            "ARI2ChJHdWVsdGlna2VpdHNiZWdpbm4YESABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuVGltZXN0YW1wEhcKD0ZhaHJnYXN0Vm9ybmFtZRgSIAEoCRIYChBGYWhy",
            "Z2FzdE5hY2huYW1lGBMgASgJEjgKFEZhaHJnYXN0R2VidXJ0c2RhdHVtGBQg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBI7ChJGYWhyZ2FzdEdl",
            "c2NobGVjaHQYFSABKA4yHy5hdC5tb2JpbGUubWFhcy5WZHZLYUdlc2NobGVj",
            "aHQSRwoUUGVyc29uYWxpc2llcnVuZ3NUeXAYFiABKA4yKS5hdC5tb2JpbGUu",
            "bWFhcy5UaWNrZXRQZXJzb25hbGl6YXRpb25UeXBlEj4KE0ZyZWlnYWJlVmVy",
            "ZmFocmVuSWQYFyABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWVI",
            "BYgBAUIWChRfQWJvUHJvZHVrdEFuZ2Vib3RJZEIYChZfWmllbFRhcmlmZ2Vi",
            "aWV0TnVtbWVyQhoKGF9TdGFydEhhbHRlc3RlbGxlbk51bW1lckIfCh1fU3Rh",
            "cnRIYWx0ZXN0ZWxsZW5CZXplaWNobnVuZ0ILCglfUmVsYXRpb25CFgoUX0Zy",
            "ZWlnYWJlVmVyZmFocmVuSWQigAEKG1ByZXBhcmVXYXJlbmtvcmJLYXVmUmVx",
            "dWVzdBIxCglXYXJlbmtvcmIYASABKAsyHi5hdC5tb2JpbGUud2FyZW5rb3Ji",
            "LldhcmVua29yYhIuCiZTaW11bGF0ZVBheW1lbnRUcmlnZ2VyVHJhbnNhY3Rp",
            "b25FcnJvchgCIAEoCCK7AgoZUHJlcGFyZVdhcmVua29yYkthdWZSZXBseRIT",
            "CgtXYXJlbmtvcmJJZBgBIAEoCRIlCh1QYXltZW50UHJlcGVyYXRpb25FcmZv",
            "bGdyZWljaBgCIAEoCBI0CglQYXltZW50SWQYAyABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuU3RyaW5nVmFsdWVIAIgBARI3CgxQYXltZW50RXJyb3IYBCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFsdWVIAYgBARI9ChJQYXltZW50",
            "UmVkaXJlY3RVcmwYBSABKAsyHC5nb29nbGUucHJvdG9idWYuU3RyaW5nVmFs",
            "dWVIAogBAUIMCgpfUGF5bWVudElkQg8KDV9QYXltZW50RXJyb3JCFQoTX1Bh",
            "eW1lbnRSZWRpcmVjdFVybCKAAgoeQWNjb21wbGlzaFdhcmVua29yYkthdWZS",
            "ZXF1ZXN0EjEKCVdhcmVua29yYhgBIAEoCzIeLmF0Lm1vYmlsZS53YXJlbmtv",
            "cmIuV2FyZW5rb3JiEhMKC1dhcmVua29yYklkGAIgASgJEjQKCVBheW1lbnRJ",
            "ZBgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZUgAiAEBEjEK",
            "KVNpbXVsYXRlUGF5bWVudEFjY29tcGxpc2hUcmFuc2FjdGlvbkVycm9yGAQg",
            "ASgIEh8KF1NpbXVsYXRlU2lnbmllcnVuZ0Vycm9yGAUgASgIQgwKCl9QYXlt",
            "ZW50SWQikQMKHEFjY29tcGxpc2hXYXJlbmtvcmJLYXVmUmVwbHkSEwoLV2Fy",
            "ZW5rb3JiSWQYASABKAkSOgoRVmVya2F1ZnNaZWl0UHVua3QYAiABKAsyGi5n",
            "b29nbGUucHJvdG9idWYuVGltZXN0YW1wSACIAQESGgoSUGF5bWVudEVyZm9s",
            "Z3JlaWNoGAMgASgIEjQKCVBheW1lbnRJZBgEIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5TdHJpbmdWYWx1ZUgBiAEBEjcKDFBheW1lbnRFcnJvchgFIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5TdHJpbmdWYWx1ZUgCiAEBEh0KFVNpZ25pZXJ1",
            "bmdFcmZvbGdyZWljaBgGIAEoCBIYChBTaWduaWVydW5nRXJyb3JzGAcgAygJ",
            "EicKB1RpY2tldHMYCCADKAsyFi5hdC5tb2JpbGUubWFhcy5UaWNrZXRCFAoS",
            "X1ZlcmthdWZzWmVpdFB1bmt0QgwKCl9QYXltZW50SWRCDwoNX1BheW1lbnRF",
            "cnJvcjKQAgoQV2FyZW5rb3JiU2VydmljZRJ4ChRQcmVwYXJlV2FyZW5rb3Ji",
            "S2F1ZhIwLmF0Lm1vYmlsZS53YXJlbmtvcmIuUHJlcGFyZVdhcmVua29yYkth",
            "dWZSZXF1ZXN0Gi4uYXQubW9iaWxlLndhcmVua29yYi5QcmVwYXJlV2FyZW5r",
            "b3JiS2F1ZlJlcGx5EoEBChdBY2NvbXBsaXNoV2FyZW5rb3JiS2F1ZhIzLmF0",
            "Lm1vYmlsZS53YXJlbmtvcmIuQWNjb21wbGlzaFdhcmVua29yYkthdWZSZXF1",
            "ZXN0GjEuYXQubW9iaWxlLndhcmVua29yYi5BY2NvbXBsaXNoV2FyZW5rb3Ji",
            "S2F1ZlJlcGx5QiCqAh1BdHJpdW0uTWFhUy5TZXJ2aWNlLldhcmVua29yYmIG",
            "cHJvdG8z"));
      // FromGeneratedCode pairs everything here with the decoded descriptor by position, so order
      // matters throughout. The dependency array must list the Timestamp, wrapper, ticket base and
      // payment provider enum descriptors in the order the serialized data names its imports.
      // Inside each GeneratedClrTypeInfo, the first string array gives property names in field
      // order; for example, the Warenkorb entry binds its fifth field to WarenkorbItems and its
      // sixth to AboAnlage. The second array names that message's oneofs, and null means it has
      // none. The outer info passes null for file-level enums and extensions, and its message
      // entries must follow the message order in the data. Reordering any array without changing
      // the bytes would bind properties to the wrong fields or fail construction.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Dralelin.Maas.Service.Tickets.TicketBaseReflection.Descriptor, global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderEnumsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.Warenkorb), global::Dralelin.MaaS.Service.Warenkorb.Warenkorb.Parser, new[]{ "MandantId", "KundenNummer", "AufrufDurchExterneAppId", "Payment", "WarenkorbItems", "AboAnlage" }, new[]{ "AufrufDurchExterneAppId", "Payment", "AboAnlage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPayment.Parser, new[]{ "Sepa", "Psp", "ZahlungsmittelGruppe" }, new[]{ "Zahlungsmittel", "ZahlungsmittelGruppe" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentSepa), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentSepa.Parser, new[]{ "Iban" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentPsp), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbPaymentPsp.Parser, new[]{ "PaymentMethodId", "PaymentMethodType", "PaymentProviderType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbAboAnlageDaten), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbAboAnlageDaten.Parser, new[]{ "AboGueltigAb", "AbweichenderNutzer", "GutscheinCode" }, new[]{ "AbweichenderNutzer", "GutscheinCode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbKunde), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbKunde.Parser, new[]{ "AnredeId", "Geschlecht", "TitleId", "Vorname", "Nachname", "Email", "Geburtsdatum", "Strasse", "Hausnummer", "HausnummerZusatz", "Postleitzahl", "Ort", "LandId" }, new[]{ "TitleId", "Email", "Geburtsdatum", "HausnummerZusatz" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.WarenkorbItem), global::Dralelin.MaaS.Service.Warenkorb.WarenkorbItem.Parser, new[]{ "TarifVersionId", "TarifTyp", "ProduktId", "AboProduktAngebotId", "ProduktBeschreibung", "PreisInCent", "PreisMwstInCent", "PreisMwstId", "Preisstufe", "HauptProdukt", "StartTarifgebietNummer", "ZielTarifgebietNummer", "ViaTarifgebietNummern", "StartHaltestellenNummer", "StartHaltestellenBezeichnung", "Relation", "Gueltigkeitsbeginn", "FahrgastVorname", "FahrgastNachname", "FahrgastGeburtsdatum", "FahrgastGeschlecht", "PersonalisierungsTyp", "FreigabeVerfahrenId" }, new[]{ "AboProduktAngebotId", "ZielTarifgebietNummer", "StartHaltestellenNummer", "StartHaltestellenBezeichnung", "Relation", "FreigabeVerfahrenId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.PrepareWarenkorbKaufRequest), global::Dralelin.MaaS.Service.Warenkorb.PrepareWarenkorbKaufRequest.Parser, new[]{ "Warenkorb", "SimulatePaymentTriggerTransactionError" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.PrepareWarenkorbKaufReply), global::Dralelin.MaaS.Service.Warenkorb.PrepareWarenkorbKaufReply.Parser, new[]{ "WarenkorbId", "PaymentPreperationErfolgreich", "PaymentId", "PaymentError", "PaymentRedirectUrl" }, new[]{ "PaymentId", "PaymentError", "PaymentRedirectUrl" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.AccomplishWarenkorbKaufRequest), global::Dralelin.MaaS.Service.Warenkorb.AccomplishWarenkorbKaufRequest.Parser, new[]{ "Warenkorb", "WarenkorbId", "PaymentId", "SimulatePaymentAccomplishTransactionError", "SimulateSignierungError" }, new[]{ "PaymentId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dralelin.MaaS.Service.Warenkorb.AccomplishWarenkorbKaufReply), global::Dralelin.MaaS.Service.Warenkorb.AccomplishWarenkorbKaufReply.Parser, new[]{ "WarenkorbId", "VerkaufsZeitPunkt", "PaymentErfolgreich", "PaymentId", "PaymentError", "SignierungErfolgreich", "SignierungErrors", "Tickets" }, new[]{ "VerkaufsZeitPunkt", "PaymentId", "PaymentError" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
