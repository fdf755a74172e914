/*
 * One row of the RelationenDetailliert report: a Relation text with Personenart, ZuAbschlag,
 * HinRetour and Gruppe labels, two counts and an Umsatz.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.RelationenDetailliert
{
    public sealed class RelationenDetailliertZeile
    {
        /// <summary>
        /// Always 1 and without a setter, so every row carries the same value.
        /// </summary>
        public int Group => 1;
        public string? Relation { get; set; }
        public string? Personenart { get; set; }
        public string? ZuAbschlag { get; set; }
        public string? HinRetour { get; set; }
        public string? Gruppe { get; set; }
        public int Gruppenanzahl { get; set; }
        public int Personenanzahl { get; set; }
        public decimal Umsatz { get; set; }
    }
}
