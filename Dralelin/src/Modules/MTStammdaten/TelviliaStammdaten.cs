/*
 * Plain data holder pairing an integer Id with two string properties.
 */
namespace Dralelin.Modules.MTStammdaten
{
    public class TelviliaStammdaten
    {
        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public string TabelleName { get; set; }
    }
}
