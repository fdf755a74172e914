using System;
using System.ComponentModel.DataAnnotations;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// A string must not start or end with whitespace; null and non-string values pass.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class NoLeadingTrailingWhitespaceAttribute : ValidationAttribute
    {
        public NoLeadingTrailingWhitespaceAttribute()
            : base("Das Feld {0} darf nicht mit Leerzeichen beginnen oder enden.")
        {
        }

        public override bool IsValid(object? value)
        {
            return value is not string text || text == text.Trim();
        }
    }
}
