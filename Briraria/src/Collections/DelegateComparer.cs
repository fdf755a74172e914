namespace Briraria.Collections;

/// <summary>
/// Generic Comparer class that uses delegates to help facilitate IEqualityComparer implementation.  With
/// this class it is possible to to use Linq and Lambas to create custom IEnumerable comparisons.
/// </summary>
/// <typeparam name="T">The type to compare</typeparam>
public sealed class DelegateComparer<T> : IEqualityComparer<T>
{
	public DelegateComparer(Func<T, T, bool> equals, Func<T, int> hashCode = null)
	{
		if(equals == null) { throw new ArgumentNullException(nameof(equals)); }

		this.equals = equals;
		this.hashCode = hashCode;
	}

	public bool Equals(T x, T y)
	{
		return this.equals(x, y);
	}

	/// <summary>
	/// Without a hashCode delegate, T's own hash is used, with 0 for null. Objects that equals
	/// treats as equal must then share that hash, or hashed lookups miss them.
	/// </summary>
	public int GetHashCode(T obj)
	{
		if(this.hashCode != null) { return this.hashCode(obj); }
		if(obj == null) { return 0; }
		return obj.GetHashCode();
	}

	private readonly Func<T, T, bool> equals;
	private readonly Func<T, int> hashCode;
}
