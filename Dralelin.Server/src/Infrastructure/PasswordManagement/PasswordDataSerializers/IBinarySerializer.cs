using System.IO;

namespace Dralelin.Infrastructure.PasswordManagement.PasswordDataSerializers;

/// <summary>
///     Serializes an object into a binary sequence that can be persisted and deserializes it again
/// </summary>
/// <typeparam name="T">The object type to serialize</typeparam>
public interface IBinarySerializer<T>
{
    /// <summary>
    /// Identifies the binary format written by this serializer, so stored data can be matched with
    /// the serializer that can read it.
    /// </summary>
    string Version { get; }

    /// <summary>
    ///     Serializes an object into a given binary writer
    /// </summary>
    /// <param name="payload">The object we need to serialize</param>
    /// <param name="writer">The binary writer to which we serialize the object into</param>
    void Serialize(T payload, BinaryWriter writer);

    /// <summary>
    ///     Deserializes a binary reader into an object
    /// </summary>
    /// <param name="reader">The binary reader, containing the binary version of the object</param>
    /// <returns>The object we deserialized</returns>
    T Deserialize(BinaryReader reader);
}
