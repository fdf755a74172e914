/*
 * Marks a field, property, method or parameter with a DataFormControlTemplate value, read back
 * through ControlTemplate; AllowMultiple false allows at most one per member.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public class ControlTemplateAttribute : ValidationAttribute
    {
        public DataFormControlTemplate ControlTemplate { get; }

        public ControlTemplateAttribute(DataFormControlTemplate controlTemplate)
        {
            ControlTemplate = controlTemplate;
        }

        /// <summary>
        /// Always reports success, so this attribute never adds a validation error and carries only
        /// the template choice.
        /// </summary>
        public override bool IsValid(object? value)
        {
            return true;
        }
    }
}
