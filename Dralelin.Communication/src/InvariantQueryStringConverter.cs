/*
 * Turns loosely typed query parameters into strings formatted with the invariant culture and
 * gathers them into a FastMultiMap. Fixed standard parameters given at construction are added to
 * the same map. ConvertQueryStringParameters pulls from the private iterator
 * GetQuerystringParameters, which converts each caller parameter through
 * ConvertQueryStringParameter and then yields the standard parameters unchanged. Entries whose
 * value ends up null are dropped before they reach the map, and a repeated key is added once per
 * occurrence.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Briraria.Collections;

namespace Dralelin.Communication
{
    public sealed class InvariantQueryStringConverter : IQueryStringConverter
    {
        /// <summary>
        /// Null when the parameterless constructor was used. Otherwise this is the list handed to
        /// the constructor, kept by reference and read afresh on every conversion, so later changes
        /// to it show up in later query strings.
        /// </summary>
        private readonly IEnumerable<KeyValuePair<string, string>> standardParameters;

        /// <summary>
        /// Constructor
        /// </summary>
        public InvariantQueryStringConverter() { }

        /// <summary>
        /// Parameterised Constructor to set one standard parameter
        /// </summary>
        /// <param name="key">Name of Parameter</param>
        /// <param name="value">Value of Parameter</param>
        public InvariantQueryStringConverter(string key, string value)
            : this(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(key, value) })
        { }

        /// <summary>
        /// Parameterised Constructor
        /// </summary>
        /// <param name="standardParameter">IEnumerable of parameter</param>
        public InvariantQueryStringConverter(List<KeyValuePair<string, string>> standardParameter)
        {
            this.standardParameters = standardParameter;
        }

        /// <summary>
        /// Convert KeyValuePairs to FastMultiMap of Querystring
        /// </summary>
        /// <param name="parameters">queryparameters</param>
        /// <returns>FastMultiMap maps querystring params to invariant strings</returns>
        /// <exception cref="NotSupportedException">if type of keyvaluepair is not supported</exception>
        public FastMultiMap<string, string> ConvertQueryStringParameters(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var multiMap = new FastMultiMap<string, string>(null);
            // The iterator runs lazily inside this loop, so an unsupported value type throws
            // NotSupportedException partway through and no map is returned.
            foreach (var keyValuePair in this.GetQuerystringParameters(parameters))
            {
                //IMPORTANT: DO NOT Add null Values to the fastMultiMap, fastMultiMap will add "(null)" if null is added and this causes many ugly bugs
                if (keyValuePair.Value != null)
                {
                    multiMap.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            return multiMap;
        }

        /// <summary>
        /// Convert single KeyValuePair to Querystring
        /// </summary>
        /// <param name="parameter">queryparameters</param>
        /// <returns>querystring parameter with its value as invariant string</returns>
        /// <exception cref="NotSupportedException">if type of keyvaluepair is not supported</exception>
        public KeyValuePair<string, string> ConvertQueryStringParameter(KeyValuePair<string, object> parameter)
        {
            // A null value keeps its key with a null string; ConvertQueryStringParameters then
            // drops it, but direct callers receive the pair as it is.
            if (parameter.Value == null)
            {
                return new KeyValuePair<string, string>(parameter.Key, null);
            }
            // Types are matched exactly through GetType. An enum value has the enum as its runtime
            // type, not its underlying integer, so it matches none of these branches and ends in
            // NotSupportedException; a boxed nullable int arrives as int and matches.
            if (parameter.Value.GetType() == typeof(bool))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((bool)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(byte))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((byte)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(char))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((char)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(DateTime))
            {
				// Fourteen digits, from year down to seconds; fractions of a second and the
				// DateTimeKind are not carried into the string.
				return new KeyValuePair<string, string>(parameter.Key, ((DateTime)parameter.Value).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
			}
            if (parameter.Value.GetType() == typeof(Guid))
            {
                // Guid.ToString() uses the default hyphenated 36-character form, which does not
                // depend on culture.
                return new KeyValuePair<string, string>(parameter.Key, ((Guid)parameter.Value).ToString());
            }
            if (parameter.Value.GetType() == typeof(float))
            {
                // The invariant culture writes a dot as decimal separator, so 1.5 becomes "1.5"
                // even when the current culture would write "1,5".
                return new KeyValuePair<string, string>(parameter.Key, ((float)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(double))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((double)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(decimal))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((decimal)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(short))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((short)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(int))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((int)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(long))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((long)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(sbyte))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((sbyte)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(string))
            {
                // string.ToString(IFormatProvider) returns the same string instance, so strings
                // pass through untouched.
                return new KeyValuePair<string, string>(parameter.Key, ((string)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(ushort))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((ushort)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(uint))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((uint)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            if (parameter.Value.GetType() == typeof(ulong))
            {
                return new KeyValuePair<string, string>(parameter.Key, ((ulong)parameter.Value).ToString(CultureInfo.InvariantCulture));
            }
            // Any other type, such as TimeSpan, DateTimeOffset or an enum, is rejected here.
            throw new NotSupportedException($"Type -{parameter.Value.GetType()}-: this Type is not Supported for the Querystring.");
        }

        /// <summary>
        /// Convert parameters to a querystring parameter sequence
        /// </summary>
        /// <param name="parameters">Parameters of the call</param>
        /// <returns>querystring parameters</returns>
        private IEnumerable<KeyValuePair<string, string>> GetQuerystringParameters(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            // Caller parameters are yielded first and standard parameters after them, and they are
            // added to the map in that order.
            foreach (var parameter in parameters)
            {
                yield return this.ConvertQueryStringParameter(parameter);
            }

            if (standardParameters == null)
            {
                yield break;
            }
            // Standard parameters bypass ConvertQueryStringParameter, since they are already
            // strings.
            foreach (var param in standardParameters)
            {
                yield return param;
            }
        }
    }

}
