/*
 * Flat record of one EBE incident's header data: identifiers, import state, terminal and shift
 * references, checking staff, and the case flags. It has no methods, so every consistency rule
 * between these values has to be kept by whoever fills it.
 */
using Dralelin.Modules.AccessControl;
using System;
using System.ComponentModel.DataAnnotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallHeader
    {
        public Guid VorfallId { get; set; }
        public int MandantId { get; set; }
        public int BuchungsKreisId { get; set; }
        public string VorfallNummer { get; set; }

        [Display(Name = "Vorfallzeitpunkt")]
        public DateTime ErzeugungsDatumUhrzeit { get; set; }
        public DateTime ImportDatum { get; set; }
        public EbeVorfallImportStatus ImportStatus { get; set; }
        public string MobileTerminalSerialNumber { get; set; }
        public string VerkehrsUnternehmenId { get; set; }
        public string VertragsArtId { get; set; }
        public Guid? TaetigkeitenBerichtId { get; set; }
        public Guid? SchichtId { get; set; }
        public string TerminalSamNummer { get; set; }
        /// <summary>
        /// AccountId and PruefPersonal are separate properties, and neither is set from the other
        /// here.
        /// </summary>
        public int AccountId { get; set; }
        public AccountOverview PruefPersonal { get; set; }
        public bool Anonym { get; set; }

        public bool PolizeiFall { get; set; }
        public bool Nachsendung { get; set; }

        /// <summary>
        /// Nullable: null means no takeover date is recorded.
        /// </summary>
        [Display(Name = "In Vertrag übernommen am")]
        public DateTime? UebernahmeInVertragDatum { get; set; }

        /// <summary>
        /// Nullable: null means no anonymisation date is recorded.
        /// </summary>
        [Display(Name = "Anonymisiert am")]
        public DateTime? AnonymisierungsDatum { get; set; }

        public Guid? ArbeitsnachweisId { get; set; }
    }
}
