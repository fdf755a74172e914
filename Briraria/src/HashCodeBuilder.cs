using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Helper Class to Calculates a HashCode Based on the instance variables of the
/// Class. It also overrides the Equals method.
/// <code><![CDATA[
///    public override int GetHashCode() {
///        HashCodeBuilder hash = new HashCodeBuilder();
///        hash.Append(myBase);
///        hash.Append(myVehicle);
///        hash.Append(speed);
///        hash.Append(rotation);
///        return hash.GetHashCode();
///    }
/// ]]></code>
/// </summary>
[ExcludeFromCodeCoverage]
[Obsolete("Use System.HashCode instead.")]
public struct HashCodeBuilder : IEquatable<HashCodeBuilder>
{
	private int hash;

	/// <summary>
	/// Helps Hashing, Adds the HashCode of the <paramref name="obj"/> to the total HashCode.
	/// </summary>
	/// <param name="obj">The object to be added to the HashCode.</param>
	public void Append<T>(T obj)
	{
		// Null adds 0, so null and an object whose hash code is 0 give the same result.
		AppendHashCode(obj is null ? 0 : obj.GetHashCode());
	}

	/// <summary>
	/// Helps Hashing, Adds the HashCode of the struct to the total HashCode.
	/// </summary>
	/// <param name="obj">The struct ot be added to the HashCode</param>
	public void AppendStruct<T>(T obj)
		where T : struct
	{
		// The struct constraint makes the null check unnecessary, so T is never boxed just to be
		// tested.
		AppendHashCode(obj.GetHashCode());
	}

	private void AppendHashCode(int hashCode)
	{
		// Multiplying by 37 before adding makes the order matter: Append(a) then Append(b) differs
		// from b then a. Overflow wraps around in unchecked code.
		this.hash = (this.hash * 37) + 23 + hashCode;
	}

	/// <summary>
	/// Returns the HashCode.
	/// </summary>
	/// <returns>Returns the current value.</returns>
	[ExcludeFromCodeCoverage]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override int GetHashCode()
	{
		// The result depends on every value appended so far, in order; a default instance gives 0.
		return this.hash;
	}

	/// <summary>
	/// Determines whether this object instance is equal to a specified object.
	/// </summary>
	/// <param name="obj">The object to compare with the current object. </param>
	/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false. </returns>
	[ExcludeFromCodeCoverage]
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public override bool Equals(object? obj)
	{
		if (obj is HashCodeBuilder)
		{
			var hashCodeBuilder = (HashCodeBuilder)obj;
			return Equals(hashCodeBuilder);
		}

		return false;
	}

	/// <summary>
	/// Determines if this <see cref="HashCodeBuilder"/> instance is equal to the <paramref name="other"/> <see cref="HashCodeBuilder"/> instance.
	/// </summary>
	/// <param name="other">The <see cref="HashCodeBuilder"/> to compare by equality.</param>
	/// <returns>True if the instances are equal, otherwise false.</returns>
	public bool Equals(HashCodeBuilder other)
	{
		// Two builders are equal when their accumulated hash is equal, which can happen for
		// different inputs.
		return this.hash == other.hash;
	}

	/// <summary>
	/// Determines if two <see cref="HashCodeBuilder"/> instances are equal.
	/// </summary>
	/// <param name="builder1">The first <see cref="HashCodeBuilder"/> instance to test.</param>
	/// <param name="builder2">The second <see cref="HashCodeBuilder"/> instance to test.</param>
	/// <returns>True if the two instances are equal, otherwise false.</returns>
	public static bool operator ==(HashCodeBuilder builder1, HashCodeBuilder builder2)
	{
		return builder1.Equals(builder2);
	}

	/// <summary>
	/// Determines if two <see cref="HashCodeBuilder"/> instances are not equal.
	/// </summary>
	/// <param name="builder1">The first <see cref="HashCodeBuilder"/> instance to test.</param>
	/// <param name="builder2">The second <see cref="HashCodeBuilder"/> instance to test.</param>
	/// <returns>True if the two instances are not equal, otherwise false.</returns>
	public static bool operator !=(HashCodeBuilder builder1, HashCodeBuilder builder2)
	{
		return !(builder1 == builder2);
	}
}
