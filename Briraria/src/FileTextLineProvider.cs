using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides a <see cref="ITextLineProvider"/> for files in the file system.
/// </summary>
[ExcludeFromCodeCoverage]
[DebuggerDisplay("FilePath={" + nameof(filePath) + "}")]
public class FileTextLineProvider : ITextLineProvider
{
	private readonly string filePath;

	/// <summary>
	/// Initializes a new instance of the <see cref="FileTextLineProvider"/>.
	/// </summary>
	/// <param name="filePath">The path of the file to create a <see cref="ITextLineProvider"/> for.</param>
	public FileTextLineProvider(string filePath)
	{
		this.filePath = filePath;
	}

	/// <summary>
	/// Returns all text lines of the file in a <see cref="IEnumerable{T}"/>.
	/// </summary>
	/// <returns>Returns a <see cref="IEnumerable{T}"/> that represents the lines available in this <see cref="ITextLineProvider"/>.</returns>
	public IEnumerable<string> GetLines()
	{
		// The whole file is read at once, when GetLines is called, not lazily, so I/O errors are
		// thrown from that call.
		return File.ReadAllLines(this.filePath);
	}
}
