using System;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// Range check for int? properties: null is valid, any other value must lie between minimum and maximum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class NullableIntRangeAttribute : LocalizedRangeAttribute
    {
        public NullableIntRangeAttribute(int minimum, int maximum)
            : base(minimum, maximum)
        {
        }
    }
}
