#region using

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Briraria.Diagnostics;

#endregion

namespace Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

/// <summary>
///     The PasswordHashResultFactory is responsible to create PasswordData from the hashed Password and
///     the Salt.
/// </summary>
public sealed class PasswordHashResultFactory
{
    private readonly Encoding encoding;
    private readonly IBinarySerializer<PasswordHashResult> serializer;


    /// <summary>
    /// UTF-8 is the default. Stored data has to be read with the same encoding it was written with.
    /// </summary>
    public PasswordHashResultFactory(IBinarySerializer<PasswordHashResult> serializer)
        : this(serializer, Encoding.UTF8)
    {
    }

    /// <param name="serializer">
    ///     Must not be <see langword="null" />.
    /// </param>
    /// <param name="encoding">
    ///     Must not be <see langword="null" />.
    /// </param>
    public PasswordHashResultFactory(IBinarySerializer<PasswordHashResult> serializer, Encoding encoding)
    {
        // Both collaborators are required; the encoding is passed to every reader and writer this
        // factory creates.
        Assert.NotNull(serializer, nameof(serializer));
        Assert.NotNull(encoding, nameof(encoding));

        this.serializer = serializer;
        this.encoding = encoding;
    }


    /// <summary>
    ///     Creates a new instance of <see cref="PasswordHashResult" /> and serializes all its data
    ///     to be ready for persisting.
    ///     This is also where the name of the hash algorithm gets serialized within
    ///     <see langword="byte" />[].
    /// </summary>
    /// <remarks>
    ///     The following thoughts about the format are out-dated.
    ///     <code>
    /// | Format | 4 byte Int32 | constant format identifier
    /// | String | Length 4 byte Int32 | Content n byte string null terminated | version identifier |
    /// | enum   | 4 byte Enum | enum numberic value of used hash function |
    /// |Int32|Length 4 byte Int32|Length of passwordHash|
    /// |Int32|Length 4 byte Int32|Length of salt|
    /// |Int32|Length 4 byte Int32|Setting count|
    /// |Collection|Settings|
    ///  | byte[] | Content | payload |
    /// </code>
    /// </remarks>
    /// <param name="passwordHash">
    ///     Must not be <see langword="null" />.
    /// </param>
    /// <param name="salt">
    ///     Must not be <see langword="null" />.
    /// </param>
    /// <param name="hasherType">
    ///     Must be valid.
    /// </param>
    public PasswordHashResult FromPasswordHashAndSettings(
        byte[] passwordHash,
        byte[] salt,
        PasswordHasherType hasherType,
        IEnumerable<PasswordHashSetting> passwordHasherSpecificSetting)
    {
        // Null arrays are rejected here, while empty hash or salt arrays pass these checks.
        Assert.NotNull(passwordHash, nameof(passwordHash));
        Assert.NotNull(salt, nameof(salt));
        // Only named members of PasswordHasherType pass, so an integer cast outside the enum is
        // rejected.
        Assert.InEnumDefined(hasherType, nameof(hasherType));
        Assert.NotNull(passwordHasherSpecificSetting, nameof(passwordHasherSpecificSetting));

        // ToList enumerates the settings once and snapshots them. Password and Salt keep
        // references to the caller's arrays.
        var payload = new PasswordHashResult()
        {
            Algorithm = hasherType,
            AlgorithmSpecificSettings = passwordHasherSpecificSetting.ToList(),
            Password = passwordHash,
            Salt = salt,
        };

        using MemoryStream memoryStream = new MemoryStream();
        using BinaryWriter writer = new BinaryWriter(memoryStream, encoding);

        // The serializer writes the whole result, including Algorithm and the settings, into the
        // in-memory stream.
        serializer.Serialize(payload, writer);

        // ToArray copies all written bytes, so PasswordData stays valid after the stream and
        // writer are disposed.
        payload.PasswordData = memoryStream.ToArray();

        return payload;
    }

    /// <summary>
    ///     Creates an Instance of <see cref="PasswordHashResult" /> from persisted bytes.
    /// </summary>
    /// <remarks>
    ///     The format is described at <see cref="FromPasswordHashAndSettings" />
    /// </remarks>
    /// <param name="passwordData">
    ///     Must not be <see langword="null" />
    /// </param>
    public PasswordHashResult FromStoredPasswordData(byte[] passwordData)
    {
        // The stored bytes are required; the serializer reads them from offset zero.
        Assert.NotNull(passwordData, nameof(passwordData));

        using MemoryStream memoryStream = new MemoryStream(passwordData);
        using BinaryReader reader = new BinaryReader(memoryStream, encoding);

        // This fails for bytes that the same serializer and encoding did not produce.
        var payload = serializer.Deserialize(reader);

        // Keeps the caller's array itself, so PasswordData equals the stored bytes exactly rather
        // than a re-serialization.
        payload.PasswordData = passwordData;

        return payload;
    }
}
