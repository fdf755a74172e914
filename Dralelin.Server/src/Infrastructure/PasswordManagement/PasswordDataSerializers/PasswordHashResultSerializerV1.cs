/*
 * Writes a PasswordHashResult as a binary record and reads it back: a format marker and a version
 * string, the algorithm as a 32-bit value, the password and salt lengths, the settings count, each
 * setting through PasswordHashSettingSerializerV1, and then the raw password and salt bytes.
 * Deserialize reads the fields in exactly that order and asserts that the marker and version match
 * before reading the rest, so both methods must change together. PasswordData is not written to
 * the record.
 */
#region using

using System.Collections.Generic;
using System.IO;

using Briraria.Diagnostics;

#endregion

namespace Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

/// <summary>
///     Non thread safe serializer/deserializer for hashed Passwords.
/// </summary>
public sealed class PasswordHashResultSerializerV1 : IBinarySerializer<PasswordHashResult>
{
    /// <summary>
    /// Written right after the marker and compared ordinally on read. BinaryWriter stores it with a
    /// length prefix.
    /// </summary>
    public const string V1 = "V1.0.0";

    private const int FormatMarkerV3 = PasswordDataSerializerFormat.PasswordData;

    private static readonly IBinarySerializer<PasswordHashSetting> PasswordHashSettingSerializer =
        new PasswordHashSettingSerializerV1();


    /// <inheritdoc />
    public string Version => V1;


    /// <inheritdoc />
    public void Serialize(PasswordHashResult payload, BinaryWriter writer)
    {
        Assert.NotNull(payload, nameof(payload));
        Assert.NotNull(payload.Password, "payload.Password");
        Assert.NotNull(payload.Salt, "payload.Salt");
        Assert.NotNull(writer, nameof(writer));

        writer.Write(FormatMarkerV3);
        writer.Write(V1);

        writer.Write((int)payload.Algorithm);
        writer.Write(payload.Password.Length);
        writer.Write(payload.Salt.Length);
        writer.Write(payload.AlgorithmSpecificSettings.Count);

        foreach (var setting in payload.AlgorithmSpecificSettings)
        {
            PasswordHashSettingSerializer.Serialize(setting, writer);
        }

        // Don't move this up, this must be laid as last block right before the payload to match the assumptions in PasswordFormatter
        writer.Write(payload.Password);
        writer.Write(payload.Salt);
    }


    /// <inheritdoc />
    public PasswordHashResult Deserialize(BinaryReader reader)
    {
        Assert.NotNull(reader, nameof(reader));

        int formatMarker = reader.ReadInt32();
        string version = reader.ReadString();

        Assert.That(
            formatMarker == FormatMarkerV3,
            $"Binary Data has the wrong FormatType, expected: {FormatMarkerV3} actual: {formatMarker}");

        Assert.That(
            string.Equals(version, Version, StringComparison.Ordinal),
            "Binary Data has the wrong Version, expected: " + Version + " actual: " + version);

        // The algorithm was written as an Int32 and is read as a UInt32. Both take four bytes, so
        // the fields that follow stay aligned.
        var payload = new PasswordHashResult()
        {
            Algorithm = (PasswordHasherType)reader.ReadUInt32(),
        };

        // The lengths come before the settings but are used only after them, because the raw bytes
        // sit at the end of the record.
        int passwordHashLength = reader.ReadInt32();
        int saltLength = reader.ReadInt32();
        payload.AlgorithmSpecificSettings = ReadPasswordHashSettings(reader);

        // See comment in the Serialize Method
        payload.Password = reader.ReadBytes(passwordHashLength);
        payload.Salt = reader.ReadBytes(saltLength);

        return payload;
    }

    private static List<PasswordHashSetting> ReadPasswordHashSettings(BinaryReader reader)
    {
        // A count of zero gives an empty list. The count also sets the list's initial capacity.
        int settingsCount = reader.ReadInt32();

        List<PasswordHashSetting> settings = new List<PasswordHashSetting>(settingsCount);

        for (int i = 0; i < settingsCount; i++)
        {
            PasswordHashSetting hashSetting = PasswordHashSettingSerializer.Deserialize(reader);
            settings.Add(hashSetting);
        }

        return settings;
    }
}
