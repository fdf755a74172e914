using System.Runtime.Serialization;

namespace Briraria;

/// <summary>
/// An <see cref="Exception"/> of this type has a Message that is suitable
/// for direct display to the end user. There might have been lots
/// of other exceptions before this was thrown.
/// </summary>
[System.Serializable]
public class FriendlyException : Exception
{
	/// <summary>
	/// Messages passed in are shown directly to end users, so they must be written for them.
	/// </summary>
	public FriendlyException()
	{
	}

	public FriendlyException(string message) : base(message)
	{
	}

	public FriendlyException(string message, Exception innerException) : base(message, innerException)
	{
	}

	/// <summary>
	/// Serialization constructor kept so the exception can still be rebuilt from SerializationInfo.
	/// </summary>
	protected FriendlyException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
