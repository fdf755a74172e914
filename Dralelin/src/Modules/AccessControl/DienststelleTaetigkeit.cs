/*
 * Links a service unit to an activity with an assignment flag; VersionId starts at 1 unless set.
 */
namespace Dralelin.Modules.AccessControl
{
    public sealed class DienststelleTaetigkeit
    {
        public int DienststelleId { get; set; }

        public int TaetigkeitId { get; set; }

        public bool Zugewiesen { get; set; }

        public int VersionId { get; set; } = 1;
    }
}
