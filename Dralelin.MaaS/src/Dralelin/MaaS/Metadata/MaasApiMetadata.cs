namespace Dralelin.Maas.Metadata {

  /// <summary>
  /// Version of the MaaS API (the .proto files in protos/) this client is built against; every gRPC call sends it
  /// as the "api-version" header.
  /// </summary>
  public static class MaasApiMetadata {
    public const string Version = "1.0.0";
  }

}
