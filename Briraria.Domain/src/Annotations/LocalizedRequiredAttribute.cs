/*
 * Runs the same check as RequiredAttribute but reports a German message, with {0} filled by the
 * field's display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Briraria.Domain.Annotations
{
    /// <summary>
    /// RequiredAttribute with a German error message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class LocalizedRequiredAttribute : RequiredAttribute
    {
        public LocalizedRequiredAttribute()
        {
            // The assignment runs after the base constructor, so it replaces the default message.
            ErrorMessage = "Das Feld {0} ist ein Pflichtfeld.";
        }
    }
}
