/*
 * Checks the generated gRPC code in the MaaS assembly by reflection. Every concrete protobuf
 * message is filled with sample values and must survive a serialize and parse round trip. Every
 * generated client then calls each unary method against an in-process HTTP/2 stub server that
 * records request paths. Those paths must equal the service and method names taken from the schema
 * descriptors, in call order.
 */
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Grpc.Core;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Xunit;

namespace Tests.MaaS;

public class GrpcSchemaTests
{
    private static readonly Assembly MaaS = typeof(global::Dralelin.Maas.Metadata.ProtoMetadata).Assembly;

    [Fact]
    public void EveryMessageRoundTripsThroughItsParser()
    {
        // The count floor guards against reflection silently finding no messages, which would let
        // the loop pass vacuously.
        var messages = MaaS.GetTypes().Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract).ToList();
        Assert.True(messages.Count > 150);
        foreach (var type in messages)
        {
            var message = (IMessage)Activator.CreateInstance(type)!;
            // Repeated and map fields, oneof members and field types outside the switch (bytes,
            // floats, unsigned and message fields) keep their defaults. The other fields get
            // non-default values so they actually reach the wire.
            foreach (var field in message.Descriptor.Fields.InDeclarationOrder().Where(f => !f.IsRepeated && !f.IsMap))
            {
                object? value = field.FieldType switch
                {
                    FieldType.String => "x",
                    FieldType.Int32 or FieldType.SInt32 or FieldType.SFixed32 => 7,
                    FieldType.Int64 or FieldType.SInt64 or FieldType.SFixed64 => 7L,
                    FieldType.Bool => true,
                    FieldType.Double => 1.5,
                    FieldType.Enum => field.EnumType.Values.Last().Number,
                    _ => null,
                };
                if (value != null && field.ContainingOneof == null) field.Accessor.SetValue(message, value);
            }
            // The comparison relies on the generated messages' value equality, not on reference
            // equality.
            var parsed = message.Descriptor.Parser.ParseFrom(message.ToByteArray());
            Assert.Equal(message, parsed);
        }
    }

    [Fact]
    public async Task EveryClientCallsItsMethodsOnTheSchemasWireNames()
    {
        var paths = new List<string>();
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the OS choose a free port, read back from app.Urls once started. gRPC needs
        // HTTP/2, so the endpoint accepts only that.
        builder.WebHost.ConfigureKestrel(k => k.Listen(System.Net.IPAddress.Loopback, 0, o => o.Protocols = HttpProtocols.Http2));
        await using var app = builder.Build();
        app.Run(async context =>
        {
            lock (paths) paths.Add(context.Request.Path);
            await context.Request.Body.CopyToAsync(Stream.Null);
            context.Response.ContentType = "application/grpc";
            context.Response.AppendTrailer("grpc-status", "0");
            // The five bytes are the gRPC frame header: a zero compression flag and a four-byte
            // zero length.
            await context.Response.Body.WriteAsync(new byte[5]); // one empty message: valid for every reply type
        });
        await app.StartAsync();
        using var channel = GrpcChannel.ForAddress(app.Urls.First());

        var expected = new List<string>();
        // Generated clients derive from ClientBase<T> and are nested in the static service class
        // that exposes the service Descriptor.
        foreach (var client in MaaS.GetTypes().Where(t => t.BaseType is { IsGenericType: true } b && b.GetGenericTypeDefinition() == typeof(ClientBase<>)))
        {
            var service = (Google.Protobuf.Reflection.ServiceDescriptor)client.DeclaringType!.GetProperty("Descriptor")!.GetValue(null)!;
            var instance = Activator.CreateInstance(client, channel)!;
            foreach (var method in service.Methods.Where(m => !m.IsClientStreaming && !m.IsServerStreaming))
            {
                var call = client.GetMethod(method.Name + "Async", new[] { method.InputType.ClrType, typeof(CallOptions) })!;
                // The call result is a generic AsyncUnaryCall of the reply type, so it is read
                // through dynamic.
                dynamic pending = call.Invoke(instance, new[] { Activator.CreateInstance(method.InputType.ClrType), new CallOptions() })!;
                // Each call is awaited before the next, so the recorded paths come in the same
                // order as the expected list.
                await pending.ResponseAsync;
                expected.Add($"/{service.FullName}/{method.Name}");
            }
        }
        Assert.Contains("/at.mobile.maas.ProtoMetadata/CheckVersion", expected);
        Assert.Equal(expected, paths);
    }
}
