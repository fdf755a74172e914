/*
 * Holds the master data lists of authorities and assignments, both reference types identified by
 * equatable ids. Both lists start empty, and nothing here links an assignment to an authority.
 */
using System.Collections.Generic;
using Briraria.Domain;

namespace Dralelin.Infrastructure
{
    public sealed class AuthorityAssignmentStammdaten<TAuthority, TAssignment, TAuthorityId, TAssignmentId>
        where TAuthority : class, IIdentifyable<TAuthorityId>
        where TAssignment : class, IIdentifyable<TAssignmentId>
        where TAuthorityId : System.IEquatable<TAuthorityId>
        where TAssignmentId : System.IEquatable<TAssignmentId>
    {
        public List<TAuthority> Authorities { get; set; }
		public List<TAssignment> Assignments { get; set; }

        public AuthorityAssignmentStammdaten()
        {
            Authorities = new List<TAuthority>();
            Assignments = new List<TAssignment>();
        }
    }
}
