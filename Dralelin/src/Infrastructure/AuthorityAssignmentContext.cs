/*
 * Groups one authority with the assignments attached to it. The list starts empty, so callers can
 * add entries without a null check.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Infrastructure
{
    public sealed class AuthorityAssignmentContext<TAuthority, TAssignment>
        where TAuthority : IEquatable<TAuthority>
        where TAssignment : IEquatable<TAssignment>
    {
        public TAuthority Authority { get; set; }

        /// <summary>
        /// Liste mit den Zuordnungen welche am Authority hängen
        /// </summary>
        public List<TAssignment> Assignments { get; set; }

        public AuthorityAssignmentContext()
        {
            Assignments = new List<TAssignment>();
        }
    }
}
