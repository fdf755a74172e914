/*
 * Runs DataAnnotations validation on one property or on a whole object and adds any failures to
 * the caller's collection.
 */
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Briraria;

public static class Validate {
    public static bool Property(object obj, string propertyName, ICollection<ValidationResult> validationResults,
        IDictionary<object, object?>? items = null) {
        // A null object reports invalid.
        if (obj is null) {
            return false;
        }

        // A property name that is not found on the runtime type reports valid and adds no results.
        if (obj.GetType().GetRuntimeProperty(propertyName) is not { } prop) {
            return true;
        }

        var value = prop.GetValue(obj, null);
        var ctx = new ValidationContext(obj, null, items) { MemberName = propertyName };
        return Validator.TryValidateProperty(value, ctx, validationResults);
    }

    public static bool All(object obj) {
        return All(obj, new List<ValidationResult>());
    }

    public static bool All(object obj, ICollection<ValidationResult> validationResults,
        IDictionary<object, object?>? items = null) {
        var ctx = new ValidationContext(obj, null, items);
        // Passing true checks every validation attribute, not only Required.
        return Validator.TryValidateObject(obj, ctx, validationResults, true);
    }
}
