/*
 * Declares a registry of per-property validators in three shapes: one returns many results, one
 * returns a single result, and one returns a message string. It also supports aliasing two
 * properties and validating by property name.
 */
using System.ComponentModel.DataAnnotations;

namespace Briraria;

public interface IValidatorContainer
{
    void AddMulti(String propertyName, Func<String, IEnumerable<ValidationResult>> validator);
    void AddSingle(String propertyName, Func<String, ValidationResult> validator);
    void Add(String propertyName, Func<String, String> validator);
    void Alias(String propertyA, String propertyB);
    IEnumerable<ValidationResult> Validate(String propertyName);
}
