namespace Briraria;

/// <summary>
/// A custom attribute that can be applied to class members to provide a friendly display
/// name. This mimics the behavior of the <see cref="DisplayNameAttribute"/> in the
/// .NET framework.
/// </summary>
[AttributeUsage(
	AttributeTargets.Class |
	AttributeTargets.Method |
	AttributeTargets.Property |
	AttributeTargets.Event
)]
public class DisplayNameAttribute : Attribute
{
	/// <summary>
	/// Default parameterless constructor.
	/// </summary>
	public DisplayNameAttribute()
		: this(string.Empty)
	{
	}

	/// <summary>
	/// Constructor that initializes the instance with the specified display name.
	/// </summary>
	/// <param name="displayName">The display name.</param>
	public DisplayNameAttribute(string displayName)
	{
		// The parameterless constructor passes an empty string, so Default has an empty name
		// rather than null.
		this.DisplayNameValue = displayName;
	}

	/// <summary>
	/// Gets the display name for a property, event, or public void method that takes no arguments stored in this attribute.
	/// </summary>
	/// <value>The display name.</value>
	public virtual string DisplayName => this.DisplayNameValue;

	/// <summary>
	/// Gets or sets the display name.
	/// </summary>
	/// <value>The display name.</value>
	protected string DisplayNameValue { get; set; }

	/// <summary>
	/// Equality depends only on the display name text, in line with GetHashCode.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == this)
		{
			return true;
		}
		DisplayNameAttribute other = obj as DisplayNameAttribute;
		return other != null && other.DisplayName == DisplayName;
	}

	public override int GetHashCode()
	{
		// Ordinal hashing matches the == string comparison in Equals; a null display name would
		// throw here.
		return DisplayName.GetHashCode(StringComparison.Ordinal);
	}

	/// <summary>
	/// The default display name, which is the same as the name of the variable to which the attribute is applied.
	/// </summary>
	public static readonly DisplayNameAttribute Default = new DisplayNameAttribute();
}
