using Briraria.Domain.Annotations;
// ReSharper disable once CheckNamespace
namespace Dralelin.Modules.Druck {
    /// <summary>
    /// Filter
    /// </summary>
    public sealed class DruckTemplateFilter {

        #region Public Properties

        /// <summary>
        /// Filter Key
        /// </summary>
        [LocalizedStringLength(40)]
        public string? Key { get; set; }

        /// <summary>
        /// Filter Value
        /// </summary>
        [LocalizedStringLength(40)]
        public string? Value { get; set; }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="DruckTemplateFilter"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="DruckTemplateFilter"/>.
        /// </returns>
        public override string ToString() {
            // A null Key or Value counts as empty, so "k -> " is a possible result.
            return Key + " -> " + Value;
        }
        #endregion
    }
}
