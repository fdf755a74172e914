/*
 * A light station entry used in Linienverlauf.StationSelections; ToString joins number and name
 * with a bare dash, for example 17-Name.
 */
using System;

namespace Dralelin.Modules.Tarif
{
    public sealed class StationSelection
    {
        public int StationId { get; set; }
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime? GueltigAb { get; set; }
        public DateTime? GueltigBis { get; set; }

        public override string ToString()
        {
            return $"{Nummer}-{Bezeichnung}";
        }
    }
}
