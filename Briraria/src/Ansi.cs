using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Briraria;

/// <summary>
/// Provides conversion methods for the Windows Ansi (Code page 1252) encoding.
/// </summary>
[ExcludeFromCodeCoverage]
public static class Ansi
{
	/// <summary>
	/// Gets the Windows Ansi (Code page 1252) encoding.
	/// </summary>
	public static Encoding AnsiCode { get; }

	static Ansi()
	{
		// On .NET Core code page 1252 exists only when CodePagesEncodingProvider has been
		// registered; otherwise this throws and the type fails to initialize.
		AnsiCode = Encoding.GetEncoding(1252);
	}

	/// <summary>
	/// Returns the Windows Ansi (Code page 1252) converted bytes.
	/// </summary>
	/// <param name="value">The value to convert.</param>
	/// <returns>Returns the Windows Ansi (Code page 1252) converted bytes.</returns>
	public static byte[]? ToAnsiBytes([NotNullIfNotNull(nameof(value))] string? value)
	{
		if (value is null)
		{
			return null;
		}

		// Characters that code page 1252 cannot represent are replaced by the encoding's fallback
		// character, so the round trip loses them.
		return AnsiCode.GetBytes(value);
	}

	/// <summary>
	/// Returns Windows Ansi (Code page 1252) converted byte string.
	/// </summary>
	/// <param name="value">The byte array to convert.</param>
	/// <returns>
	/// Returns Windows Ansi (Code page 1252) converted byte string.
	/// </returns>
	public static string? FromAnsiBytes([NotNullIfNotNull(nameof(value))] byte[]? value)
	{
		if (value is null)
		{
			return null;
		}

		// Each byte maps to one character, and bytes with no assignment in 1252 are replaced by
		// the fallback character.
		return AnsiCode.GetString(value);
	}
}
