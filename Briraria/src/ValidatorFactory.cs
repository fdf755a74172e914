/*
 * Builds a validator that ignores the property name it is called with and instead validates
 * targetPropertyName on the container's model, which is read at each call. A null model yields no
 * results.
 */
using System.ComponentModel.DataAnnotations;

namespace Briraria;

public static class ValidatorFactory {
    public static Func<string, IEnumerable<ValidationResult>>
        RedirectToModel(string targetPropertyName, IHaveModel modelContainer) {
        return (string sourcePropertyName) => {
            var model = modelContainer.Model;
            var resultList = new List<ValidationResult>();
            if (model is not null) {
                Validate.Property(model, targetPropertyName, resultList);
            }

            return resultList;
        };
    }
}
