using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for any given object.
/// </summary>
[ExcludeFromCodeCoverage]
public static class GenericTypeExtensions
{
	/// <summary>
	/// Creates a deep copy of the specified object using JSON serialization.
	/// </summary>
	/// <typeparam name="T">The type of the object to clone.</typeparam>
	/// <param name="obj">The object to clone.</param>
	/// <returns>A deep copy of the object.</returns>
	/// <exception cref="InvalidOperationException">Deserialization failed.</exception>
	public static T DeepClone<T>(this T obj)
	{
		// The check runs first because the attribute check after it calls GetType on obj.
		Assert.That(obj is not null, "obj must not be null");
		// The attribute is only a gate. System.Text.Json ignores it and copies only public
		// properties, so fields and non-public state are not cloned.
		Assert.That(obj.GetType()
			.HasAttribute<SerializableAttribute>(), $"Object {typeof(T)} to clone must have the [SerializableAttribute] attribute.");

		var objectAsJson = JsonSerializer.Serialize(obj);
		var clone = JsonSerializer.Deserialize<T>(objectAsJson);
		if (clone is not null)
		{
			return clone;
		}

		// A JSON null deserializes to null, which would otherwise be returned as a valid clone.
		throw new InvalidOperationException("Deserialization failed");
	}
}
