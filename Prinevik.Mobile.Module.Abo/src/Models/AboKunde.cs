/*
 * Describes a subscription customer with number, client and booking ids, personal and address
 * fields, and the contracts held. Contracts in turn carry their tickets, forming a customer,
 * contract, ticket tree.
 */
using System;
using System.Collections.Generic;
using Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App;
using Prinevik.Models;

namespace Prinevik.Mobile.Module.Abo.Models
{
    public sealed class AboKunde: BetriebStructure
    {
        public int KundenNummer { get; set; }

        public int MandantId { get; set; }

        public int BuchungsKreisId { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        /// <summary>
        /// A null part becomes empty in concatenation, so Vorname "Max" with null Nachname yields
        /// "Max ".
        /// </summary>
        public string VollerName => Vorname + " " + Nachname;

        public DateTime? GeburtsDatum { get; set; }

        public string FirmenName { get; set; }

        public string Strasse { get; set; }

        public string HausNummer { get; set; }

        public string HausNummerZusatz { get; set; }

        public string Postleitzahl { get; set; }

        public string Ort { get; set; }

        public IList<AboVertrag> Vertraege { get; set; }
    }
}
