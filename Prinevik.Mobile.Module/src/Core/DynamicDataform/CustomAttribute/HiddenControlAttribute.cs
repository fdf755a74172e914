/*
 * Marker attribute with no data: its presence on a field, property, method or parameter is the
 * whole signal, and IsValid always returns true.
 */
using Microsoft.Maui.Graphics;
using System.ComponentModel.DataAnnotations;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class HiddenControlAttribute : ValidationAttribute
    {
        public override bool IsValid(object? value)
        {
            return true;
        }

    }
}
