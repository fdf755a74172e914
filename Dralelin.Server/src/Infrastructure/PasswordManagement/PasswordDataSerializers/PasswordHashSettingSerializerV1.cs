/*
 * Writes one PasswordHashSetting as a format marker, a version string, the Key and Value as
 * length-prefixed strings, and the ShouldCompareForRehash flag, and reads these back in the same
 * order. Deserialize asserts the marker and version before it reads the fields.
 */
#region using

using System.IO;

using Briraria.Diagnostics;

#endregion

namespace Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

/// <summary>
///     Non thread safe serializer/deserializer for password hash settings.
/// </summary>
public sealed class PasswordHashSettingSerializerV1 : IBinarySerializer<PasswordHashSetting>
{
    public const string V1 = "V1.0.0";

    private const int FormatMarkerV1 = PasswordDataSerializerFormat.PasswordHashSetting;


    /// <inheritdoc />
    public string Version => V1;


    /// <inheritdoc />
    public void Serialize(PasswordHashSetting payload, BinaryWriter writer)
    {
        Assert.NotNull(payload, nameof(payload));
        // Key and Value are asserted because BinaryWriter.Write(string) throws on null.
        Assert.NotNull(payload.Key, "payload.Key");
        Assert.NotNull(payload.Value, "payload.Value");
        Assert.NotNull(writer, nameof(writer));

        writer.Write(FormatMarkerV1);
        writer.Write(V1);
        writer.Write(payload.Key);
        writer.Write(payload.Value);
        writer.Write(payload.ShouldCompareForRehash);
    }


    /// <inheritdoc />
    public PasswordHashSetting Deserialize(BinaryReader reader)
    {
        var payload = new PasswordHashSetting();

        // Marker and version are read before any check, so a stream that does not match has
        // already moved past these bytes when the assert runs.
        int formatMarker = reader.ReadInt32();
        string version = reader.ReadString();

        Assert.That(
            formatMarker == FormatMarkerV1,
            $"Binary Data has the wrong FormatType, expected: {FormatMarkerV1} actual: {formatMarker}");

        Assert.That(
            string.Equals(version, Version, StringComparison.Ordinal),
            "Binary Data has the wrong Version, expected: " + Version + " actual: " + version);

        payload.Key = reader.ReadString();
        payload.Value = reader.ReadString();
        payload.ShouldCompareForRehash = reader.ReadBoolean();

        return payload;
    }
}
