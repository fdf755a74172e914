/*
 * Profile details of a web user: name, contact, address and bank data.
 */
using System;

namespace Dralelin.Modules.AccessControl.Web
{
    /// <summary>
    /// Not sealed, so other types can derive from it. Geburtsdatum is not nullable and holds
    /// DateTime.MinValue when left unset.
    /// </summary>
    public class WebProfilDetails
    {
        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string EMail { get; set; }

        public DateTime Geburtsdatum { get; set; }

        public string TelefonPrivat { get; set; }

        public string TelefonMobil { get; set; }

        public string Strasse { get; set; }

        public string Hausnummer { get; set; }

        public string HausnummerZusatz { get; set; }

        public string Postleitzahl { get; set; }

        public string Ort { get; set; }

        public string LandId { get; set; }

        public string Iban { get; set; }

        public string Bic { get; set; }

        public string Bankname { get; set; }
    }
}
