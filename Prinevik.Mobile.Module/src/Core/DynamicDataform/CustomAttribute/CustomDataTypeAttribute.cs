/*
 * Tags a field, property, method or parameter with one CustomDataTyp value, at most once per
 * member; IsValid always returns true.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public class CustomDataTypeAttribute : ValidationAttribute
    {
        /// <summary>
        /// Unlike the other getter-only values, this has a public setter, so it can also be given
        /// as a named argument in attribute syntax.
        /// </summary>
        public CustomDataTyp CustomDataType { get; set; }

        public CustomDataTypeAttribute(CustomDataTyp customDataType)
        {
            CustomDataType = customDataType;
        }

        public override bool IsValid(object? value)
        {
            return true;
        }

    }
}
