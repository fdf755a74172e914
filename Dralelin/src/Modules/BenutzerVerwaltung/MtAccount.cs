/*
 * Account data with email, first name, last name and a VuId.
 */
namespace Dralelin.Modules.Benutzerverwaltung
{
    public sealed class MtAccount
    {
        public string EmailAdresse { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string VuId { get; set; }
    }
}
