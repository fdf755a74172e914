using System;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Represents a value type by reference.
	/// </summary>
	/// <typeparam name="T">Type of the value.</typeparam>
	[Serializable]
	public sealed class Ref<T> where T : struct
	{
		/// <summary>
		/// Boxing the struct in a class lets several holders share and change one value.
		/// </summary>
		private T value;

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public T Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>
		/// Initializes a new instance of the Ref class.
		/// </summary>
		public Ref()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Ref class.
		/// </summary>
		public Ref(T value)
		{
			this.value = value;
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="Ref{T}"/> to <typeparamref name="T"/>.
		/// </summary>
		/// <param name="ref">The ref.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator T(Ref<T> @ref)
		{
			// A null Ref fails the assertion instead of converting to the default value.
			Assert.NotNull(@ref, nameof(@ref));
			return @ref.Value;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return value.ToString();
		}
	}
}
