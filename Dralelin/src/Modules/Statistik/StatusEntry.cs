/*
 * Pairs a status id with its Bezeichnung, which ToString returns as display text.
 */
namespace Dralelin.Modules.Statistik
{
    public class StatusEntry
    {
        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public override string ToString()
        {
            return this.Bezeichnung;
        }
    }
}
