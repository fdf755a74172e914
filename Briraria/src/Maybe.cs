using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Briraria.Diagnostics;
using Briraria.Storage;

namespace Briraria
{
	/// <summary>
	/// Represents a value that maybe set.
	/// </summary>
	/// <typeparam name="T">The type of the value.</typeparam>
	[Serializable]
	public struct Maybe<T> : IEquatable<Maybe<T>>, IXmlSerializable
	{
		/// <summary>
		/// Represents no value.
		/// </summary>
		public static readonly Maybe<T> None;

		/// <summary>
		/// Both fields are default in None and in a default-constructed value, so those equal each
		/// other.
		/// </summary>
		private T value;
		private bool hasValue;

		#region Properties

		/// <summary>
		/// Gets the vaule or throws an exception if there is no value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public T Value
		{
			get
			{
				if (!hasValue)
				{
					throw new InvalidOperationException("This Maybe{T} has no value.");
				}

				return this.value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has a value.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has value; otherwise, <c>false</c>.
		/// </value>
		public bool HasValue => hasValue;

		#endregion

		#region Contructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Maybe{T}"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public Maybe(T value)
		{
			this.value = value;
			// Constructing with null still counts as having a value; Equals and GetHashCode treat
			// that as a distinct state from None.
			hasValue = true;
		}

		#endregion Contructor

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="obj">The object to compare with the current instance.</param>
		/// <returns>
		/// true if <param name="other" /> and this instance are the same type and represent the same value; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj is Maybe<T>)
			{
				Maybe<T> other = (Maybe<T>)obj;
				return Equals(other);
			}

			return false;
		}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <param name="other">The object to compare with the current instance.</param>
		/// <returns>
		/// true if <param name="other" /> and this instance are the same type and represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(Maybe<T> other)
		{
			// HasValue == false?
			if (!hasValue)
			{
				// Two empty instances are equal whatever their stored values.
				return !other.hasValue; // return true if other has no value
			}

			if (!other.hasValue)
			{
				return false;
			}

			// value == null?
			if (value is null)
			{
				// Both have values here, so a null value equals only another null value.
				return other.value is null;
			}

			// equally
			return value.Equals(other.value);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			if (!hasValue)
			{
				// Empty and null-valued instances get fixed hash codes 0 and 1.
				return 0;
			}

			if (value is null)
			{
				return 1;
			}

			return value.GetHashCode();
		}

		#region IXmlSerializable

		/// <summary>
		/// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you should return null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the <see cref="T:System.Xml.Serialization.XmlSchemaProviderAttribute" /> to the class.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Generates an object from its XML representation.
		/// </summary>
		/// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
		public void ReadXml(XmlReader reader)
		{
			Assert.NotNull(reader, nameof(reader));

			reader.ReadStartElement();
			// The element order written by WriteXml must match: hasValue first, then the optional
			// value element.
			hasValue = reader.ReadElementContentAsBoolean(nameof(hasValue), reader.NamespaceURI);
			if (hasValue)
			{
				// value is not null, because this properties get set after the values has been successfully deserialized
				var xs = XmlSerializerInstanceHolder.Get(typeof(T));
				if (reader.IsStartElement())
				{
					reader.ReadStartElement();
					// The value is read through a subtree reader, then the reader steps past the
					// inner element before closing the value element.
					T val = (T)xs.Deserialize(reader.ReadSubtree());
					// A deserialized null value is rejected, although WriteXml writes whatever
					// value is held.
					Assert.NotNull(val, nameof(val));
					value = val;
					reader.Read();
					reader.ReadEndElement();
				}
			}
			reader.ReadEndElement();
		}

		/// <summary>
		/// Converts an object into its XML representation.
		/// </summary>
		/// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
		public void WriteXml(XmlWriter writer)
		{
			Assert.NotNull(writer, nameof(writer));

			// Written as literal text so ReadElementContentAsBoolean can parse it back.
			writer.WriteElementString(nameof(hasValue), HasValue ? "true" : "false");
			if (hasValue)
			{
				writer.WriteStartElement("value");
				// Serializers come from XmlSerializerInstanceHolder keyed by type, shared between
				// reads and writes.
				XmlSerializerInstanceHolder.Get(typeof(T)).Serialize(writer, value);
				writer.WriteEndElement();
			}
		}

		#endregion IXmlSerializable

		#region Operators

		/// <summary>
		/// Tests whether both instances are equal.
		/// </summary>
		/// <param name="left">The first instance to the left of the operator.</param>
		/// <param name="right">The instance to the right of the operator.</param>
		public static bool operator ==(Maybe<T> left, Maybe<T> right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Tests whether both instances are not equal.
		/// </summary>
		/// <param name="left">The first instance to the left of the operator.</param>
		/// <param name="right">The instance to the right of the operator.</param>
		public static bool operator !=(Maybe<T> left, Maybe<T> right)
		{
			return !left.Equals(right);
		}

		#endregion Operators
	}
}
