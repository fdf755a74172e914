namespace Briraria;

public static class CloneableExtensions
{
	/// <summary>
	/// Creates a clone of the object. This is a shallow clone, the sub-objects are not cloned.
	/// </summary>
	public static T Clone<T>(this T obj) where T : ICloneable
	{
		// The cast throws if Clone returns an object of another type.
		return (T)obj.Clone();
	}
}
