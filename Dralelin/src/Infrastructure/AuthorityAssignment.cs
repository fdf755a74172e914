/*
 * Pairs one authority value with one assignment value, where both types must be equatable.
 */
using System;

namespace Dralelin.Infrastructure
{
    public sealed class AuthorityAssignment<TAuthority, TAssignment>
        where TAuthority : IEquatable<TAuthority>
        where TAssignment : IEquatable<TAssignment>
    {
        public TAuthority Authority { get; set; }
        public TAssignment Assignment { get; set; }
    }
}
