/*
 * Stored record (a DbEntity) for one incident sheet. The regions group the sheet data, the
 * passenger, an optional representative of the passenger and a witness, followed by line, stop and
 * photo display text. The review fields Ueberprueft, UeberpruefungsDatum and
 * UeberpruefungsAccountName are nullable, so a record can exist before any review values are set.
 * All address and identity fields are plain strings with no format checks here.
 */
namespace Dralelin.Modules.Formulare.Records
{
    using System;


    public sealed class NothaltVerunreinigung : DbEntity
    {
        #region Protokollblatt

        /// <summary>
        /// The id is a string, not an integer like the ids in the other records.
        /// </summary>
        public string Id { get; set; }

        public bool? Ueberprueft { get; set; }

        public DateTime? UeberpruefungsDatum { get; set; }

        public string UeberpruefungsAccountName { get; set; }

        public string Vorfallnummer { get; set; }

        public string Personalnummer { get; set; }

        /// <summary>
        /// Non-nullable, so the incident date always has a value, unlike the nullable Geburtsdatum.
        /// </summary>
        public DateTime Datum { get; set; }

        public string Verstossart { get; set; }

        #endregion

        #region Fahrgast

        public string Geschlecht { get; set; }

        public string Nachname { get; set; }

        public string Vorname { get; set; }

        public DateTime? Geburtsdatum { get; set; }

        public string Ort { get; set; }

        public string Strasse { get; set; }

        public string Hausnummer { get; set; }

        public string HausnummerZusatz { get; set; }

        public string Plz { get; set; }

        public string AusweisArt { get; set; }

        #endregion

        #region Vertreter des Fahrgastes

        public string VertreterGeschlecht { get; set; }

        public string VertreterNachname { get; set; }

        public string VertreterVorname { get; set; }

        public string VertreterOrt { get; set; }

        public string VertreterStrasse { get; set; }

        public string VertreterHausnummer { get; set; }

        public string VertreterHausnummerZusatz { get; set; }

        public string VertreterPlz { get; set; }

        #endregion

        #region Zeuge

        public string ZeugeVorname { get; set; }

        public string ZeugeNachname { get; set; }

        public string ZeugeTelefon { get; set; }

        public string ZeugeFreitext { get; set; }

        #endregion

        public string Linie { get; set; }

        public string HaltestelleLang { get; set; }

        /// <summary>
        /// A string, not a bool; this type does not define what values it takes.
        /// </summary>
        public string DisplayFotosJa { get; set; }
    }
}
