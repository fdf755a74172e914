using System;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Represents a range of values.
	/// </summary>
	/// <typeparam name="T">Type of the values inside this range.</typeparam>
	public sealed partial class Range<T>
		where T : IComparable<T>
	{
		#region Properties

		/// <summary>
		/// Gets the minimum.
		/// </summary>
		/// <value>
		/// The minimum.
		/// </value>
		public T Minimum { get; }

		/// <summary>
		/// Gets the maximum.
		/// </summary>
		/// <value>
		/// The maximum.
		/// </value>
		public T Maximum { get; }

		#endregion Properties

		#region Overrides

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="string" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// For bounds 1 and 5 this gives "[1 - 5]".
			return $"[{Minimum} - {Maximum}]";
		}

		#endregion Overrides

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Range{T}"/> class.
		/// </summary>
		/// <param name="minimum">The lower limit.</param>
		/// <param name="maximum">The upper limit.</param>
		public Range(T minimum, T maximum)
		{
			// Bounds are stored as given; a minimum above the maximum is accepted, and IsValid
			// reports it.
			Minimum = minimum;
			Maximum = maximum;
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// Returns the range as Tuple.
		/// </summary>
		/// <returns></returns>
		public (T minimum, T maximum) ToTuple()
		{
			return (Minimum, Maximum);
		}

		/// <summary>
		/// Indicates whether lower limit is not greater than upper limit.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
		/// </returns>
		public bool IsValid()
		{
			// Equal bounds count as valid, for a range of one value.
			return (Minimum.CompareTo(Maximum) <= 0);
		}

		/// <summary>
		/// Determines if the value lies within this range, both bounds included.
		/// </summary>
		public bool ContainsValue(T value)
		{
			return Minimum.CompareTo(value) <= 0 && value.CompareTo(Maximum) <= 0;
		}

		/// <summary>
		/// Determines if this range entirely falls in the provided range. 
		/// </summary>
		/// <param name="range">The range this range should be falling inside.</param>
		/// <returns></returns>
		public bool IsInsideRange(Range<T> range)
		{
			Assert.NotNull(range, nameof(range));

			// Both bounds of this range must lie within the other range; ContainsValue decides
			// whether its own bounds count as inside.
			return range.ContainsValue(Minimum) && range.ContainsValue(Maximum);
		}

		/// <summary>
		/// Determines if provided range is entirely encompass in this range.
		/// </summary>
		/// <param name="range">The range which should be encompass in this range.</param>
		/// <returns></returns>
		public bool ContainsRange(Range<T> range)
		{
			Assert.NotNull(range, nameof(range));

			// Mirror of IsInsideRange with the roles swapped, so a.ContainsRange(b) equals
			// b.IsInsideRange(a).
			return ContainsValue(range.Minimum) && ContainsValue(range.Maximum);
		}

		#endregion Methods
	}
}
