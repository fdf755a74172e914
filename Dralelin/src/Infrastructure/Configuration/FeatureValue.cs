/*
 * Maps keys to values with a fixed fallback: GetFeature returns the stored value for a key, or the
 * constructor's default value when that key is absent.
 */
using System.Collections.Generic;

namespace Dralelin.Infrastructure.Configuration
{
    public class FeatureValue<TTyp, TDataType>
    {
        public IDictionary<TTyp, TDataType> Values { get; set; } = new Dictionary<TTyp, TDataType>();

        private readonly TDataType defaultValue;

        public FeatureValue(TDataType defaultValue)
        {
            this.defaultValue = defaultValue;
        }

        public TDataType GetFeature(TTyp typ) => Values.TryGetValue(typ, out TDataType value) ? value : defaultValue;
    }
}
