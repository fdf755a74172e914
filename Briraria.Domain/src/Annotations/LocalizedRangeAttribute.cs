using System;
using System.ComponentModel.DataAnnotations;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// RangeAttribute for int values with a German error message; null passes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class LocalizedRangeAttribute : RangeAttribute
    {
        public LocalizedRangeAttribute(int minimum, int maximum)
            : base(minimum, maximum)
        {
            ErrorMessage = "Das Feld {0} muss zwischen {1} und {2} liegen.";
        }
    }
}
