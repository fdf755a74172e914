/*
 * Pairs an old and a new value of one type as an immutable value type; two pairs are equal only
 * when old matches old and new matches new.
 */
using System;

namespace Briraria
{
    public struct ChangedValue<T> : IEquatable<ChangedValue<T>>
    {
        private readonly T oldValue;
        private readonly T newValue;

        public T Old { get { return this.oldValue; } }
        public T New { get { return this.newValue; } }

        public ChangedValue(T oldValue, T newValue)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.oldValue, this.newValue);
        }

        public override bool Equals(object? obj)
        {
            return obj is ChangedValue<T> value && this.Equals(value);
        }

        public bool Equals(ChangedValue<T> other)
        {
            // object.Equals treats two nulls as equal and a single null as unequal, so pairs
            // holding null compare without throwing.
            return object.Equals(this.oldValue, other.oldValue) && object.Equals(this.newValue, other.newValue);
        }

        public override string ToString()
        {
            // Old 1 and new 2 give '1' -> '2'; a null value shows as empty quotes.
            return $"'{this.oldValue}' -> '{this.newValue}'";
        }

        public static bool operator == (ChangedValue<T> first, ChangedValue<T> second)
        {
            return first.Equals(second);
        }

        public static bool operator != (ChangedValue<T> first, ChangedValue<T> second)
        {
            return !first.Equals(second);
        }
    }
}
