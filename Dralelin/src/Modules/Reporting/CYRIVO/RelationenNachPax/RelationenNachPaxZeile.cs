/*
 * One row of the RelationenNachPax report: Personenart, ZuAbschlag, HinRetour and Gruppe labels
 * with two counts and an Umsatz, like RelationenDetailliertZeile but without Relation.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.RelationenNachPax
{
    public sealed class RelationenNachPaxZeile
    {
        public int Group => 1;
        public string? Personenart { get; set; }
        public string? ZuAbschlag { get; set; }
        public string? HinRetour { get; set; }
        public string? Gruppe { get; set; }
        public int Gruppenanzahl { get; set; }
        public int Personenanzahl { get; set; }
        public decimal Umsatz { get; set; }
    }
}
