using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using Briraria.Diagnostics;

namespace Briraria
{
	/// <summary>
	/// Contains helper methods to work with strings.
	/// </summary>
	public static class StringHelper
	{
		/// <summary>
		/// Replaces the invalid characters for XML values. 
		/// Expects ASCII Latin.
		/// </summary>
		/// <param name="str">The string.</param>
		/// <param name="replacementChar">The replacement character.</param>
		public static string ReplaceInvalidCharacter(string str, char replacementChar = '?')
		{
			Assert.NotNull(str, nameof(str));

			char[] chars = str.ToCharArray();

			for (int i = 0; i < chars.Length; i++)
			{
				char ch = chars[i];

				// The cast keeps only the low byte, so characters above 255 are judged by that
				// byte; for example U+010A has low byte 10 and is kept.
				byte val = (byte)ch;
				// Carriage return and line feed stay; every other code from 0 to 31, including
				// tab, is replaced.
				bool isControlChar = val <= 31 && val != 13 && val != 10;

				if (isControlChar)
				{
					chars[i] = replacementChar;
				}
			}

			return new string(chars);
		}

		/// <summary>
		/// Formats the cent amount as Euro string.
		/// </summary>
		/// <param name="betragInCent">The Amount in cent as int.</param>
		/// <returns>The text representation.</returns>
		public static string FormatCentAsEuro(int betragInCent)
		{
			// The decimal division keeps the cents exact; for example 123456 becomes 1234.56 and
			// formats in German currency style with a comma decimal separator and the euro sign.
			return (betragInCent / 100m).ToString("c2", CultureInfo.CreateSpecificCulture("de-DE"));
		}

		/// <summary>
		/// Extracts the between.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="startText">The start text.</param>
		/// <param name="endText">The end text.</param>
		/// <param name="comparisonType">Type of the comparison.</param>
		/// <returns></returns>
		public static string ExtractBetween(string text, string startText, string endText, StringComparison comparisonType = StringComparison.Ordinal)
		{
			Assert.NotNullOrWhiteSpace(text, nameof(text));
			Assert.NotNullOrWhiteSpace(startText, nameof(startText));
			Assert.NotNullOrWhiteSpace(endText, nameof(endText));

			int startInd = text.IndexOf(startText, comparisonType);
			Assert.That(startInd >= 0, $"startText '{startText}' must be included in text '{text}'.");
			// The search for the end text starts after the start text, so an end marker inside the
			// start marker is not matched.
			startInd += startText.Length;

			int endInd = text.IndexOf(endText, startInd, comparisonType);
			Assert.That(endInd >= 0, $"endText '{endText}' must be included in text '{text}' after index {startInd}.");

			// For text "a[b]c" with "[" and "]" the result is "b"; adjacent markers give an empty
			// string.
			return text.Substring(startInd, endInd - startInd);
		}
		
		/// <summary>
		/// Generates a randomly composed string.
		/// </summary>
		/// <param name="length">Length of the string. Must be between 3 and 128.</param>
		/// <param name="lowerCase">if set to <c>true</c> include lower case letters.</param>
		/// <param name="upperCase">if set to <c>true</c> include upper case letters.</param>
		/// <param name="numeric">if set to <c>true</c> include numeric.</param>
		/// <param name="specialCharacters">if set to <c>true</c> include special characters.</param>
		/// <returns></returns>
		public static string GenerateRandomString(int length, bool lowerCase = true, bool upperCase = true, bool numeric = true, bool specialCharacters = true)
		{
			// The asserted range is 3 to 128 characters inclusive.
			Assert.That(length >= 3 && length <= 128, "Length is not inside the range.");

			// With every character class switched off this stays empty and GetInt32(0) throws.
			string chars = string.Empty;

			if (lowerCase)
			{
				chars += "abcdefghijklmnopqrstuvwxyz"; // size: 26
			}

			if (upperCase)
			{
				chars += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; // size: 26
			}

			if (numeric)
			{
				chars += "0123456789"; // size: 10
			}

			if (specialCharacters)
			{
				chars += "!#$%&*@\\"; // size: 8
			}

			string password = string.Empty;

			for (int i = 0; i < length; i++)
			{
				// RandomNumberGenerator gives a uniform cryptographic choice from the combined
				// set, at most 70 characters when all classes are on.
				password += chars[RandomNumberGenerator.GetInt32(chars.Length)];

				// Make sure not 3 consecutive characters are the same
				if (i > 2 && password[i] == password[i - 1] && password[i - 1] == password[i - 2])
				{
					// The third repeat is removed and the index stepped back, so the position is
					// drawn again; the check starts at i = 3, so the first three characters can
					// still be identical.
					password = password.Remove(i);
					i--;
				}
			}

			return password;
		}

		/// <summary>
		/// Decodes a Base64 text as UTF-8; an empty text gives an empty string.
		/// </summary>
		public static string ConvertFromBase64(string base64) => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64));
	}
}
