/*
 * Describes one subscription contract: id, type, start date, optional termination date and reason,
 * product, payment data, and its tickets. Each customer lists these contracts, and each contract
 * lists the tickets it issued.
 */
using System;
using System.Collections.Generic;
using Dralelin.Modules.VertriebsSystem;
using Prinevik.Models;
using Prinevik.Mobile.Services.Payment.Domain;

namespace Prinevik.Mobile.Module.Abo.Models
{
    public sealed class AboVertrag: BetriebStructure
    {
        public int AboVertragId { get; set; }
        
        public VertragsTyp VertragsTyp { get; set; }
        
        public string VertragArtLangText { get; set; }
        
        public DateTime GueltigAb { get; set; }

        /// <summary>
        /// Null when no termination date is recorded.
        /// </summary>
        public DateTime? KuendigungsDatum { get; set; }
        
        public string KuendigungsGrundLangText { get; set; }
        
        public string ProduktBezeichnung { get; set; }
        public int ProduktId { get; set; }
        public Payment Payment { get; set; }
        public string ZahlungsmittelGruppe { get; set; }
        public bool HasVertragsDetails { get; set; }
        
        /// <summary>
        /// Remaining price as whole cents, so 1250 stands for 12.50.
        /// </summary>
        public int RestpreisInCent { get; set; }

        public IList<AboTicket> Tickets { get; set; }
    }
}
