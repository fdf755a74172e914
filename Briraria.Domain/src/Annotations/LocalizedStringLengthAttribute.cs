using System;
using System.ComponentModel.DataAnnotations;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// StringLengthAttribute with a German error message ({1} is the maximum, {2} the MinimumLength).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class LocalizedStringLengthAttribute : StringLengthAttribute
    {
        public LocalizedStringLengthAttribute(int length)
            : base(length)
        {
            ErrorMessage = "Das Feld {0} muss mindestens {2} und darf höchstens {1} Zeichen lang sein.";
        }
    }
}
