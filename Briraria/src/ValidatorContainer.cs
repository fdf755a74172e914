/*
 * Stores validator delegates per property name in a multi-map and runs them when asked. AddSingle
 * and Add wrap simpler delegate shapes into the sequence form that AddMulti stores, turning
 * success into an empty sequence. Validate runs one property's validators. ValidateAll appends
 * every property's failures to a caller's collection. ValidateAny stops at the first property that
 * produces a failure.
 */
using System.ComponentModel.DataAnnotations;
using Briraria.Collections;
using Briraria.Diagnostics;
using Debug = System.Diagnostics.Debug;

namespace Briraria;

public sealed class ValidatorContainer : IValidatorContainer {
    private readonly FastMultiMap<string, Func<string, IEnumerable<ValidationResult>>> map = new();

    public void AddMulti(string propertyName, Func<string, IEnumerable<ValidationResult>> validator) {
        Assert.NotNullOrWhiteSpace(propertyName, nameof(propertyName));
        Assert.NotNull(validator, nameof(validator));

        map.Add(propertyName, validator);
    }

    public void AddSingle(string propertyName, Func<string, ValidationResult> validator) {
        Assert.NotNull(validator, nameof(validator));

        AddMulti(propertyName, property => {
            var result = validator(property);
            // ValidationResult.Success is null, so a validator that returns null or Success adds
            // nothing.
            return result == ValidationResult.Success
                ? []
                : [result];
        });
    }

    public void Add(string propertyName, Func<string, string> validator) {
        Assert.NotNull(validator, nameof(validator));

        AddMulti(propertyName, property => {
            var result = validator(property);
            // A null or empty message counts as success. Any other text becomes one
            // ValidationResult carrying that message.
            return string.IsNullOrEmpty(result)
                ? []
                : [new ValidationResult(result)];
        });
    }

    public void Alias(string propertyA, string propertyB) {
        // The name that already has validators becomes the source. If only propertyA is
        // registered, the arguments are swapped so that propertyB receives A's entry.
        if (!map.Contains(propertyB)) {
            Swap.Them(ref propertyA, ref propertyB);
        }

        map[propertyA] = map[propertyB];
    }

    public IEnumerable<ValidationResult> Validate(string propertyName) {
        if (map.TryGet(propertyName, out var validators)) {
            // ToArray runs the validators immediately, so the results reflect state at call time
            // rather than at later enumeration.
            return RunValidators(propertyName, validators).ToArray();
        }

        return [];
    }

    public void ValidateAll(ICollection<ValidationResult> validationResults) {
        foreach (var (propertyName, validators) in map.Groupings) {
            var results = RunValidators(propertyName, validators);
            validationResults.AddRange(results);
        }
    }

    public bool ValidateAny() {
        foreach (var (propertyName, validators) in map.Groupings) {
            var results = RunValidators(propertyName, validators);
            // Any stops at the first failure, and because SelectMany is lazy, the remaining
            // validators of that property are never called.
            if (results.Any()) {
                return false; // First culprit found
            }
        }

        return true;
    }

    private static IEnumerable<ValidationResult> RunValidators(string propertyName,
        IList<Func<string, IEnumerable<ValidationResult>>> validators) {
        return validators.SelectMany(validator => RunValidator(propertyName, validator));
    }

    private static IEnumerable<ValidationResult> RunValidator(
        string propertyName,
        Func<string, IEnumerable<ValidationResult>> validator
    ) {
        var resultList = validator(propertyName);
        if (resultList == null) {
            Assert.Fail("Ergebnisliste beim Validieren der Eigenschaft " + propertyName + " ist null.");
        }

        // Success entries are filtered out, so a validator added through AddMulti may return them
        // without them counting as failures.
        return resultList.Where(result => result != ValidationResult.Success);
    }
}
