using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="string"/> type.
/// </summary>
[ExcludeFromCodeCoverage]
public static class StringExtensions
{
	/// <summary>
	/// Sets the char at a given index.
	/// </summary>
	/// <param name="str">The string to get the modified string from.</param>
	/// <param name="index">The index of the char to set.</param>
	/// <param name="ch">The char to place.</param>
	/// <returns>Returns a string which has the char at index <paramref name="index"/> replaced with the char <paramref name="ch"/>.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="str"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/>Number was less than 0 or more or equal than <see cref="string.Length"/>.</exception>
	public static string SetChar(this string str, int index, char ch)
	{
		Assert.NotNull(str);

		// Valid indexes are 0 to Length - 1, so an empty string always throws.
		if (index < 0 || index >= str.Length)
		{
			throw new ArgumentOutOfRangeException(nameof(index));
		}

		var chars = str.ToCharArray();
		chars[index] = ch;
		return new string(chars);
	}

	/// <summary>
	/// Indicates whether the specified string is <c>null</c> or an Empty string.
	/// </summary>
	/// <param name="str">The string to test.</param>
	/// <returns><b>true</b> if the value parameter is null or an empty string (""); otherwise, <b>false</b>.</returns>
	public static bool IsNullOrEmpty([NotNullWhen(false)] this string? str)
	{
		return string.IsNullOrEmpty(str);
	}

	/// <summary>
	/// Indicates whether the specified string is Empty or null or if only contains digits.
	/// </summary>
	/// <param name="str">The to validate.</param>
	/// <returns>Returns true if the string is not emtpy or null and contains only numbers, otherwise false.</returns>
	public static bool IsOnlyDigits([NotNullWhen(true)] this string? str)
	{
		// An empty string is not counted as only digits.
		if (string.IsNullOrEmpty(str))
		{
			return false;
		}

		foreach (var ch in str)
		{
			// char.IsDigit accepts every Unicode decimal digit, such as Arabic-Indic digits, not
			// only 0-9, so the string may still fail int.Parse under some cultures.
			if (!char.IsDigit(ch))
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Truncates the string to be no longer than the given length.
	/// </summary>
	/// <param name="value">The string to truncate.</param>
	/// <param name="maxLength">The maximum length of the string</param>
	/// <returns>Returns the truncated string.</returns>
	public static string Truncate(this string? value, int maxLength)
	{
		// Null and empty input are returned unchanged before maxLength is used at all.
		if (string.IsNullOrEmpty(value))
		{
			return value;
		}

		// Truncating counts UTF-16 code units, so it can split a surrogate pair.
		return value.Length <= maxLength
			? value
			: value.Substring(0, maxLength);
	}

	/// <summary>
	/// Gets the number of <paramref name="startChars"/> occurences at the beginning of the <paramref name="source"/>.
	/// </summary>
	/// <param name="source">The source to get the number of <paramref name="startChars"/> occurences at its beginning.</param>
	/// <param name="startChars">The chars to look for at the <paramref name="source"/>s beginning.</param>
	/// <returns>Returns the count of <paramref name="startChars"/> occurences at the <paramref name="source"/>s beginning.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
	public static int StartOccurence(this string source, params char[] startChars)
	{
		Assert.NotNull(source);

		int count = 0;
		foreach (var ch in source)
		{
			// Counting stops at the first character not in startChars. With no startChars, or a
			// first character outside them, the result is 0.
			if (!startChars.Contains(ch))
			{
				break;
			}

			count++;
		}

		return count;
	}

	/// <summary>
	/// Trims the text at the end based on some chars.
	/// </summary>
	/// <param name="source">The source to trim.</param>
	/// <param name="count">The count of chars that are trimmed.</param>
	/// <param name="trimChars">The chars to test.</param>
	/// <returns>Returns the source with the char trimmed.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="count"/> is greater than the length of <paramref name="source"/>.</exception>
	public static string TrimEnd(this string source, int count, params char[] trimChars)
	{
		Assert.NotNull(source);
		// The asserts require 0 < count < Length, so count can never cover the whole string.
		Assert.That((count > 0), "count must be larger than 0");
		Assert.That((count < source.Length), "count must be smaller than source.Length");

		// Only the last count characters are trimmed. With source "ab--x--", count 3 and '-' the
		// tail "x--" becomes "x", giving "ab--x".
		var endStr = source.Remove(source.Length - count);
		var start = source.Substring(source.Length - count, count)
			.TrimEnd(trimChars);

		return endStr + start;
	}

	/// <summary>
	/// Removes the <paramref name="suffix"/> from the end of the <paramref name="source"/> using an ordinal comparison.
	/// </summary>
	/// <param name="source">The string instance to remove the suffix from.</param>
	/// <param name="suffix">The suffix that will be removed.</param>
	/// <returns>Returns the <paramref name="source"/> string withtout the suffix or <paramref name="source"/> if the suffix is not present.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="suffix"/> is null.</exception>
	public static string RemoveEnd(this string source, string suffix)
	{
		Assert.NotNull(source);
		Assert.NotNull(suffix);

		// Only one occurrence is removed, and an empty suffix always matches and leaves the source
		// unchanged.
		return source.EndsWith(suffix, StringComparison.Ordinal)
			? source[..^suffix.Length]
			: source;
	}

	/// <summary>
	/// Takes the current string value and converts it to an list of values using the given delimiter and blockDelimiter.
	/// </summary>
	/// <param name="csvLine">The current string value.</param>
	/// <param name="delimiter">The char to split the values at.</param>
	/// <param name="blockDelimiter">The delimtier used to partition words to elements.</param>
	/// <param name="removeWhitespaces">true to remove consecutive whitespaces from the result; otherwise false.</param>
	/// <returns>The list of values.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="csvLine"/>is null.</exception>
	public static IEnumerable<string> ConvertCsvLine(this string csvLine, char delimiter, char blockDelimiter, bool removeWhitespaces = false)
	{
		Assert.NotNull(csvLine);
		// Delimiter and block delimiter must differ, because one character cannot both open quoted
		// text and separate fields.
		Assert.That(delimiter != blockDelimiter, "delimiter cannot be equals to blockDelimiter");

		var items = new List<string>();
		var startSubString = 0;
		var inString = false;
		var whitespace = false;

		for (var i = 0; i < csvLine.Length; i++)
		{
			// When whitespace is false, spaces at the start of a field are skipped by moving the
			// field start past them.
			if (removeWhitespaces && !inString && csvLine[i].Equals(' ') && !whitespace)
			{
				// A skipped space that is the last character still has to close the final field,
				// because the end-of-line branch below is not reached.
				if (i == csvLine.Length - 1)
				{
					var substring = csvLine.Substring(startSubString, csvLine.Length - startSubString);
					if (removeWhitespaces)
					{
						items.Add(substring.TrimEnd(' ')
							.Trim(blockDelimiter)
							.TrimEnd(' '));
					}
					else
					{
						items.Add(substring.Trim(blockDelimiter));
					}
				}

				startSubString = i + 1;
				continue;
			}

			// After the first non-space character of a field, spaces count as content until the
			// next delimiter resets this flag.
			whitespace = true;
			if (csvLine[i].Equals(blockDelimiter))
			{
				// Each block delimiter toggles the quoted state, so delimiters between a pair are
				// kept as text.
				inString = !inString;
			}

			// Only delimiters outside quoted text split; the field text is taken without the
			// delimiter.
			if (csvLine[i].Equals(delimiter) && !inString)
			{
				var substring = csvLine.Substring(startSubString, i - startSubString);
				if (removeWhitespaces)
				{
					// Block delimiters are only trimmed from the ends; a block delimiter inside a
					// field stays in the text.
					items.Add(substring.TrimEnd(' ')
						.Trim(blockDelimiter)
						.TrimEnd(' '));
				}
				else
				{
					items.Add(substring.Trim(blockDelimiter));
				}

				whitespace = false;
				startSubString = i + 1;
			}

			// The last field is added at the final character, so a line that ends in a delimiter
			// yields a trailing empty field. An empty line yields no items at all.
			if (i == csvLine.Length - 1)
			{
				var substring = csvLine.Substring(startSubString, csvLine.Length - startSubString);
				if (removeWhitespaces)
				{
					items.Add(substring.TrimEnd(' ')
						.Trim(blockDelimiter)
						.TrimEnd(' '));
				}
				else
				{
					items.Add(substring.Trim(blockDelimiter));
				}

				whitespace = false;
			}
		}

		return items;
	}

	/// <summary>
	/// Removes all leading and trailing white spaces and replacing internal whitespaces
	/// (more than 1) with a single space.
	/// </summary>
	/// <param name="str">The string to cleanup whitespace.</param>
	/// <returns>Returns the string without trailing, leading, and extra whitespaces .</returns>
	public static string CollapseWhitespace(this string? str)
	{
		if (str is null)
		{
			return string.Empty;
		}

		// \s also matches tabs and line breaks, so they are replaced by a single space as well.
		return Regex.Replace(str, @"\s+", " ")
			.Trim();
	}

	public static string GetSoundEx(string data)
	{
		var result = new StringBuilder();
		if (!(data is null) && (data.Length > 0))
		{
			// temp holder for the previous phonetic enumber.
			var last = string.Empty;

			// append the first letter of the word to the result.
			result.Append(data[0]);

			// The loop starts at 0 only so the first letter sets last; nothing is appended for i
			// == 0 because of the check below.
			for (var i = 0; i < data.Length; ++i)
			{
				// grab the ith character in the string.
				var ch = data[i].ToString()
					.ToLower(CultureInfo.CurrentCulture);

				// holder for the current phonetic value.
				var temp = string.Empty;

				// Characters not in any group, vowels among them, give an empty code. That resets
				// last, so the same code on both sides of a vowel is written twice.
				if ("bfpv".Contains(ch))
				{
					temp = "1";
				}
				else if ("cgjkqsxz".Contains(ch))
				{
					temp = "2";
				}
				else if ("dt".Contains(ch))
				{
					temp = "3";
				}
				else if (ch == "l")
				{
					temp = "4";
				}
				else if ("mn".Contains(ch))
				{
					temp = "5";
				}
				else if (ch == "r")
				{
					temp = "6";
				}

				// Codes are compared as strings, so the empty code of a vowel is appended as
				// nothing and never fills a place.
				if (temp != last && i > 0)
				{
					result.Append(temp);
				}

				// The first letter plus three codes makes the four characters of the result.
				if (result.Length == 4)
				{
					break;
				}

				last = temp;
			}
		}

		// some quick padding out of the result just in case.
		if (result.Length < 4)
		{
			// Short results are padded with zeros, so "Lee" gives "L000", and null or empty input
			// gives "0000".
			result.Append(new string('0', 4 - result.Length));
		}

		// Only the first letter can be lower case, so upper-casing affects just that letter.
		return result.ToString()
			.ToUpper(CultureInfo.CurrentCulture);
	}
}
