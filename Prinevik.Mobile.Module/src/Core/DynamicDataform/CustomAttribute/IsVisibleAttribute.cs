/*
 * Stores the property name passed to its constructor in IsVisiblePropertyName; IsValid always
 * returns true, and AllowMultiple false limits it to one per field, property, method or parameter.
 */
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class IsVisibleAttribute : ValidationAttribute
    {
        public string IsVisiblePropertyName { get; }

        public IsVisibleAttribute(string propertyName)
        {
            IsVisiblePropertyName = propertyName;
        }

        public override bool IsValid(object? value)
        {
            return true;
        }

    }
}
