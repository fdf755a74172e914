/*
 * Deep-copies an object by serializing it to JSON with System.Text.Json and deserializing that
 * text into a new TObject instance.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Briraria.Diagnostics;

namespace Briraria;

public class SerializationCloner : ICloner {
    [UnconditionalSuppressMessage("AOT", "IL3050:Cannot make parameterless constructor calls when performing full AOT",
        Justification = "<Pending>")]
    [UnconditionalSuppressMessage("Trimming",
        "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code",
        Justification = "<Pending>")]
    [SuppressMessage("AOT", "IL3051:Prevent calls to JSON Serializer when performing full AOT")]
    [SuppressMessage("ReSharper", "ReplaceTypeofWithNameOf")]
    public TObject DeepClone<TObject>(TObject source) {
        Assert.NotNull(source, nameof(source) + " must not be null");

        // The copy holds only what the serializer writes. By default that means public properties,
        // so fields and non-public state do not reach the copy.
        var json = JsonSerializer.Serialize(source);
        var copy = JsonSerializer.Deserialize<TObject>(json);
        // If deserialization yields null, an InvalidOperationException is thrown instead of
        // returning null.
        if (copy is { } instance) {
            return instance;
        }

        throw new InvalidOperationException("Deserialization failed");
    }
}
