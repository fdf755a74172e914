/*
 * Bundles the Guid, Mandant id, status and concretized flag for one order's status request.
 */
using System;

namespace Dralelin.Modules.Perdis
{
    public sealed class AuftragsStatusRequestContext
    {
        public Guid AuftragId { get; set; }

        public int MandantId { get; set; }

        public AuftragsStatus AuftragsStatus { get; set; }

        public bool IstKonkretisiertWorden { get; set; }
    }
}
