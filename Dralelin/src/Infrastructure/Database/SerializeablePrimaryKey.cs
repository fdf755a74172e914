/*
 * A value-type key made of named parameters that can be compared, hashed and serialized to XML.
 * Equality and hashing both treat names case-insensitively and compare values with object.Equals,
 * in order, so they stay consistent for dictionary use. Lookup by column name through GetValue is
 * ordinal and case-sensitive.
 */
using System;
using System.Linq;
using Briraria.Collections;
using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.Database
{
    [Serializable]
    public struct SerializeablePrimaryKey : IEquatable<SerializeablePrimaryKey>
    {
        [System.Xml.Serialization.XmlElement]
        public DataParameter[] Parameters { get; set; }

        public SerializeablePrimaryKey(string parameterName, object value) : this(new DataParameter[] { new DataParameter(parameterName, value) })
        {
        }

        /// <summary>
        /// The array is copied with ToArray, so later changes to the caller's array do not affect
        /// this key.
        /// </summary>
        public SerializeablePrimaryKey(params DataParameter[] parameters)
        {
            Assert.NotNull(parameters, nameof(parameters));
            Assert.ForAll(parameters, p => p is not null, "must not contain null parameter");

            Parameters = parameters.ToArray();
        }


        public override readonly bool Equals(object obj)
        {
            if (obj is SerializeablePrimaryKey)
            {
                var primaryKey = (SerializeablePrimaryKey)obj;
                return Equals(primaryKey);
            }
            return false;
        }

        public readonly T GetValue<T>(string columnName)
        {
            // First throws InvalidOperationException when no name matches, and the cast is an
            // unboxing, so a boxed int read as long throws InvalidCastException.
            return (T)Parameters.First(param => string.Equals(param.ParameterName, columnName, StringComparison.Ordinal)).Value;
        }

        public readonly T GetValueOrDefault<T>(string columnName)
        {
            // Returns default(T) only when the name is absent; a present value of the wrong type
            // still throws.
            return Parameters.Any(param => string.Equals(param.ParameterName, columnName, StringComparison.Ordinal))
                ? GetValue<T>(columnName)
                : default;
        }


        public readonly bool Equals(SerializeablePrimaryKey other)
        {
            // Order matters: keys (A=1, B=2) and (B=2, A=1) differ, while ("ID", 5) equals ("id",
            // 5), even though GetValue<int>("id") on the first key throws.
            return Parameters.SequenceEqual(
                    other.Parameters,
                    (a, b) => a.ParameterName.Equals(b.ParameterName, StringComparison.OrdinalIgnoreCase) && Equals(a.Value, b.Value)
                );
        }

        public override readonly int GetHashCode()
        {
            HashCode hashCodeBuilder = new HashCode();
            Parameters.ForEach(p =>
            {
                hashCodeBuilder.Add(p.ParameterName, StringComparer.OrdinalIgnoreCase);
                hashCodeBuilder.Add(p.Value);
            });
            return hashCodeBuilder.ToHashCode();
        }
        public override readonly string ToString()
        {
            return $"PK [{Parameters.Join(p => $"{p.ParameterName}->{p.Value}", ", ")}]";
        }


        public static bool operator ==(SerializeablePrimaryKey left, SerializeablePrimaryKey right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SerializeablePrimaryKey left, SerializeablePrimaryKey right)
        {
            return !(left == right);
        }
    }
}
