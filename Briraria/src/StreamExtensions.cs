using System.Diagnostics.CodeAnalysis;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="Stream"/> class.
/// </summary>
[ExcludeFromCodeCoverage]
public static class StreamExtensions
{
	/// <summary>
	/// Converts a stream to a byte array.
	/// </summary>
	/// <returns>Returns the byte array.</returns>
	public static byte[] ToByteArray(this Stream stream)
	{
		Assert.NotNull(stream);

		// The copy starts at the stream's current position, and the stream is neither rewound nor
		// disposed.
		using (var ms = new MemoryStream())
		{
			stream.CopyTo(ms);
			return ms.ToArray();
		}
	}
}
