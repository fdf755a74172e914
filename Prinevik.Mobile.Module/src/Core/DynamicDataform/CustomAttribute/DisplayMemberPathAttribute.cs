/*
 * Records the member path to display for the annotated field, property, method or parameter as
 * Path; at most one per member, and IsValid always returns true so it never rejects a value.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class DisplayMemberPathAttribute : ValidationAttribute
    {
        public string Path { get; }

        public DisplayMemberPathAttribute(string path)
        {
            Path = path;
        }

        public override bool IsValid(object? value)
        {
            return true;
        }

    }
}
