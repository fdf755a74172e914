/*
 * Pairs a value of type T with the text shown for it, and exposes the value untyped through the
 * non-generic IDisplayValue view.
 */
using System.Globalization;
using JetBrains.Annotations;

namespace Briraria.Collections
{
    public sealed class DisplayValue<T> : IDisplayValue<T>
    {
        public T Value { get; [UsedImplicitly(ImplicitUseKindFlags.Assign)] set; }
        public string DisplayText { get; [UsedImplicitly(ImplicitUseKindFlags.Assign)] set; }

        /// <summary>
        /// The explicit implementation returns the same Value, boxed for value types.
        /// </summary>
        object IDisplayValue.Value => Value;

        public DisplayValue()
        {
            // Keeps DisplayText non-null when only Value is assigned later.
            DisplayText = string.Empty;
        }

        public DisplayValue(T value, string displayText)
        {
            this.Value = value;
            this.DisplayText = displayText;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // For example, Value 5 and DisplayText "Five" give '5' -> 'Five'.
            return string.Format(CultureInfo.InvariantCulture, "'{0}' -> '{1}'", Value, DisplayText);
        }
    }
}
