#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dralelin.MaaS.Service.PaymentProvider {

  /// <summary>Holder for reflection information generated from PaymentProvider.proto</summary>
  public static class PaymentProviderReflection {
    #region Descriptor

    /// <summary>File descriptor for PaymentProvider.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter first executes, so callers get
      // the built descriptor. If building it threw, every access instead throws
      // TypeInitializationException wrapping the original error.
      get { return descriptor; }
    }

    /// <summary>
    /// Only the static constructor assigns this field, and only the Descriptor property reads it,
    /// so it is set exactly once per application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, under its own lock, before any static member of the class is used,
    /// so concurrent first readers cannot observe a half-built descriptor.
    /// </summary>
    static PaymentProviderReflection() {
      // The literal chunks are concatenated in order before decoding, so their sequence matters;
      // reordering or editing any chunk changes the decoded bytes. Convert.FromBase64String throws
      // FormatException if the joined text is not valid Base64, and that error would make the
      // whole class unusable through a type initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVQYXltZW50UHJvdmlkZXIucHJvdG8SGWF0Lm1vYmlsZS5wYXltZW50cHJv",
            "dmlkZXIaHFBheW1lbnRQcm92aWRlck9iamVjdHMucHJvdG8y8xgKD1BheW1l",
            "bnRQcm92aWRlchJbCgdJc0FsaXZlEicuYXQubW9iaWxlLnBheW1lbnRwcm92",
            "aWRlci5FbXB0eVJlcXVlc3QaJy5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVy",
            "LkJvb2xSZXNwb25zZRJ1Cg5DcmVhdGVDdXN0b21lchIwLmF0Lm1vYmlsZS5w",
            "YXltZW50cHJvdmlkZXIuQ3JlYXRlQ3VzdG9tZXJSZXF1ZXN0GjEuYXQubW9i",
            "aWxlLnBheW1lbnRwcm92aWRlci5DcmVhdGVDdXN0b21lclJlc3BvbnNlEmsK",
            "DlVwZGF0ZUN1c3RvbWVyEjAuYXQubW9iaWxlLnBheW1lbnRwcm92aWRlci5V",
            "cGRhdGVDdXN0b21lclJlcXVlc3QaJy5hdC5tb2JpbGUucGF5bWVudHByb3Zp",
            "ZGVyLkJvb2xSZXNwb25zZRJrCg5EZWxldGVDdXN0b21lchIwLmF0Lm1vYmls",
            "ZS5wYXltZW50cHJvdmlkZXIuRGVsZXRlQ3VzdG9tZXJSZXF1ZXN0GicuYXQu",
            "bW9iaWxlLnBheW1lbnRwcm92aWRlci5Cb29sUmVzcG9uc2USbgoNR2V0Q3Vz",
            "dG9tZXJJZBIyLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuQ3VzdG9tZXJQ",
            "cm92aWRlclJlcXVlc3QaKS5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLkN1",
            "c3RvbWVySWRJdGVtEnQKHlJlZ2lzdGVyQ3VzdG9tZXJJbk1pY3JvU2Vydmlj",
            "ZRIpLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuQ3VzdG9tZXJJZEl0ZW0a",
            "Jy5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLkJvb2xSZXNwb25zZRJ2Ch9S",
            "ZWdpc3RlckN1c3RvbWVyc0luTWljcm9TZXJ2aWNlEiouYXQubW9iaWxlLnBh",
            "eW1lbnRwcm92aWRlci5DdXN0b21lcklkSXRlbXMaJy5hdC5tb2JpbGUucGF5",
            "bWVudHByb3ZpZGVyLkJvb2xSZXNwb25zZRKBAQojVXBkYXRlQ3VzdG9tZXJB",
            "Y2NvdW50SWRUb0N1c3RvbWVySWQSMS5hdC5tb2JpbGUucGF5bWVudHByb3Zp",
            "ZGVyLkN1c3RvbWVyQWNjb3VudFJlcXVlc3QaJy5hdC5tb2JpbGUucGF5bWVu",
            "dHByb3ZpZGVyLkJvb2xSZXNwb25zZRKiAQohQ3JlYXRlQ3VzdG9tZXJzV2l0",
            "aFBheW1lbnRNZXRob2RzEj0uYXQubW9iaWxlLnBheW1lbnRwcm92aWRlci5D",
            "dXN0b21lcnNXaXRoUGF5bWVudE1ldGhvZHNSZXF1ZXN0Gj4uYXQubW9iaWxl",
            "LnBheW1lbnRwcm92aWRlci5DdXN0b21lcnNXaXRoUGF5bWVudE1ldGhvZHNS",
            "ZXNwb25zZRJwChJHZXRDdXN0b21lckhpc3RvcnkSJi5hdC5tb2JpbGUucGF5",
            "bWVudHByb3ZpZGVyLlN0cmluZ1ZhbHVlGjIuYXQubW9iaWxlLnBheW1lbnRw",
            "cm92aWRlci5DdXN0b21lckhpc3RvcnlSZXNwb25zZRJ2ChJUcmlnZ2VyVHJh",
            "bnNhY3Rpb24SMC5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLlBheW1lbnRU",
            "cmlnZ2VyUmVxdWVzdBouLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuVHJh",
            "bnNhY3Rpb25SZXNwb25zZRJ5ChVBY2NvbXBsaXNoVHJhbnNhY3Rpb24SNy5h",
            "dC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLlRyYW5zYWN0aW9uQWNjb21wbGlz",
            "aFJlcXVlc3QaJy5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLkJvb2xSZXNw",
            "b25zZRJtChFSZWZ1bmRUcmFuc2FjdGlvbhIoLmF0Lm1vYmlsZS5wYXltZW50",
            "cHJvdmlkZXIuUmVmdW5kUmVxdWVzdBouLmF0Lm1vYmlsZS5wYXltZW50cHJv",
            "dmlkZXIuVHJhbnNhY3Rpb25SZXNwb25zZRJrChdSZWdpc3RlclBheW1lbnRQ",
            "cm92aWRlchInLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuUHJvdmlkZXJJ",
            "dGVtGicuYXQubW9iaWxlLnBheW1lbnRwcm92aWRlci5Cb29sUmVzcG9uc2US",
            "aQoVVXBkYXRlUGF5bWVudFByb3ZpZGVyEicuYXQubW9iaWxlLnBheW1lbnRw",
            "cm92aWRlci5Qcm92aWRlckl0ZW0aJy5hdC5tb2JpbGUucGF5bWVudHByb3Zp",
            "ZGVyLkJvb2xSZXNwb25zZRKCAQocR2V0UmVnaXN0ZXJlZFBheW1lbnRQcm92",
            "aWRlchIxLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuUHJvdmlkZXJJdGVt",
            "R2V0UmVxdWVzdBovLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuUHJvdmlk",
            "ZXJJdGVtUmVzcG9uc2USfQodR2V0UmVnaXN0ZXJlZFBheW1lbnRQcm92aWRl",
            "cnMSJy5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLkVtcHR5UmVxdWVzdBoz",
            "LmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuUHJvdmlkZXJJdGVtc0dldFJl",
            "c3BvbnNlEmgKFURlbGV0ZVBheW1lbnRQcm92aWRlchImLmF0Lm1vYmlsZS5w",
            "YXltZW50cHJvdmlkZXIuU3RyaW5nVmFsdWUaJy5hdC5tb2JpbGUucGF5bWVu",
            "dHByb3ZpZGVyLkJvb2xSZXNwb25zZRKQAQoaQWRkUGF5bWVudE1ldGhvZFRv",
            "Q3VzdG9tZXISPS5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLlBheW1lbnRN",
            "ZXRob2RlQWRkVG9DdXN0b21lclJlcXVlc3QaMy5hdC5tb2JpbGUucGF5bWVu",
            "dHByb3ZpZGVyLlBheW1lbnRNZXRob2RBZGRSZXNwb25zZRKMAQoeQWRkUGF5",
            "bWVudE1ldGhvZFRvQ3VzdG9tZXJTZXBhEkEuYXQubW9iaWxlLnBheW1lbnRw",
            "cm92aWRlci5QYXltZW50TWV0aG9kZUFkZFRvQ3VzdG9tZXJTZXBhUmVxdWVz",
            "dBonLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuQm9vbFJlc3BvbnNlEpAB",
            "CiBBZGRQYXltZW50TWV0aG9kVG9DdXN0b21lclBheXBhbBJDLmF0Lm1vYmls",
            "ZS5wYXltZW50cHJvdmlkZXIuUGF5bWVudE1ldGhvZGVBZGRUb0N1c3RvbWVy",
            "UGF5cGFsUmVxdWVzdBonLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuQm9v",
            "bFJlc3BvbnNlEnwKEEFkZFBheW1lbnRNZXRob2QSMy5hdC5tb2JpbGUucGF5",
            "bWVudHByb3ZpZGVyLlBheW1lbnRNZXRob2RlQWRkUmVxdWVzdBozLmF0Lm1v",
            "YmlsZS5wYXltZW50cHJvdmlkZXIuUGF5bWVudE1ldGhvZEFkZFJlc3BvbnNl",
            "EnoKEUdldFBheW1lbnRNZXRob2RzEjIuYXQubW9iaWxlLnBheW1lbnRwcm92",
            "aWRlci5DdXN0b21lclByb3ZpZGVyUmVxdWVzdBoxLmF0Lm1vYmlsZS5wYXlt",
            "ZW50cHJvdmlkZXIuUGF5bWVudE1ldGhvZHNSZXNwb25zZRJxChRHZXRQYXlt",
            "ZW50TWV0aG9kc0FsbBImLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlkZXIuU3Ry",
            "aW5nVmFsdWUaMS5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLlBheW1lbnRN",
            "ZXRob2RzUmVzcG9uc2USdQoTRGVsZXRlUGF5bWVudE1ldGhvZBI1LmF0Lm1v",
            "YmlsZS5wYXltZW50cHJvdmlkZXIuUGF5bWVudE1ldGhvZERlbGV0ZVJlcXVl",
            "c3QaJy5hdC5tb2JpbGUucGF5bWVudHByb3ZpZGVyLkJvb2xSZXNwb25zZRJ4",
            "ChFHZXRSZXF1ZXN0SGlzdG9yeRIwLmF0Lm1vYmlsZS5wYXltZW50cHJvdmlk",
            "ZXIuUmVxdWVzdEhpc3RvcnlSZXF1ZXN0GjEuYXQubW9iaWxlLnBheW1lbnRw",
            "cm92aWRlci5SZXF1ZXN0SGlzdG9yeVJlc3BvbnNlQiaqAiNBdHJpdW0uTWFh",
            "Uy5TZXJ2aWNlLlBheW1lbnRQcm92aWRlcmIGcHJvdG8z"));
      // FromGeneratedCode parses the bytes and resolves references to types defined in the
      // dependency array. Reading PaymentProviderObjectsReflection.Descriptor here forces that
      // class's static constructor to finish first, so the dependency is ready before this file's
      // descriptor is built. The GeneratedClrTypeInfo with three null arguments binds no generated
      // enum, extension or message CLR types to this descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Dralelin.MaaS.Service.PaymentProvider.PaymentProviderObjectsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
