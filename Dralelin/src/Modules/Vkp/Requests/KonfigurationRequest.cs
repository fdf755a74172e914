/*
 * Request payloads. One carries a Periode, a flag for completed entries and an optional
 * last-update time. The other carries a list of vehicle Ids with a flag saying whether to complete
 * them.
 */
using System;
using System.Collections.Generic;
using Briraria;

namespace Dralelin.Modules.Vkp.Requests
{
    public sealed class KonfigurationRequest
    {
        public Periode Periode { get; set; }
        public bool AbgeschlosseneAnzeigen { get; set; }
        public DateTime? LetztesUpdate { get; set; }
        
        public KonfigurationRequest()
        {
            
        }

        /// <summary>
        /// letztesUpdate may be omitted and then stays null.
        /// </summary>
        public KonfigurationRequest(Periode periode, bool abgeschlosseneAnzeigen, DateTime? letztesUpdate = null)
        {
            Periode = periode;
            AbgeschlosseneAnzeigen = abgeschlosseneAnzeigen;
            LetztesUpdate = letztesUpdate;
        }
    }

    public sealed class KonfigurationsAbschlussRequest
    {
        public List<Guid> FahrzeugIds { get; set; }
        public bool Abschließen { get; set; }
        
        public KonfigurationsAbschlussRequest()
        {
            
        }

        /// <summary>
        /// The list is stored as given, not copied, so later changes by the caller show up in the
        /// request.
        /// </summary>
        public KonfigurationsAbschlussRequest(List<Guid> fahrzeugIds, bool abschließen)
        {
            FahrzeugIds = fahrzeugIds;
            Abschließen = abschließen;
        }
    }
}
