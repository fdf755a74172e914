/*
 * Checks that the whole text, not just a part of it, matches Pattern under Options; the error
 * message is given by the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// The whole text must match the pattern; null and empty values pass, as with RegularExpressionAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class RegexAttribute : ValidationAttribute
    {
        public string Pattern { get; }

        public RegexOptions Options { get; }

        public RegexAttribute(string pattern, string errorMessage, RegexOptions options)
            : base(errorMessage)
        {
            Pattern = pattern;
            Options = options;
        }

        public override bool IsValid(object? value)
        {
            // Convert.ToString turns null into an empty string, so null values take the early
            // return.
            var text = Convert.ToString(value);
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            var match = Regex.Match(text, Pattern, Options);
            // Success alone would also accept a partial match. For example, "\d+" on "12a" matches
            // "12" at index 0 with length 2, not 3, so the check fails.
            return match.Success && match.Index == 0 && match.Length == text.Length;
        }
    }
}
