using System.Runtime.Serialization;

namespace Briraria;

/// <summary>
/// An <see cref="Exception"/> of this type signals that a requested item could not be found.
/// </summary>
[Serializable]
public class NotFoundException : Exception
{
	public NotFoundException()
	{
	}

	public NotFoundException(string message) : base(message)
	{
	}

	public NotFoundException(string message, Exception innerException) : base(message, innerException)
	{
	}

	/// <summary>
	/// Serialization constructor kept so the exception can still be rebuilt from SerializationInfo.
	/// </summary>
	protected NotFoundException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
