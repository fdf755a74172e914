/*
 * Stored record (a DbEntity) for one device fault report. It holds incident and staff numbers, the
 * date, the faulty device and its number, plus line, stop, a remark and photo display text. Review
 * state is held in three nullable fields.
 */
namespace Dralelin.Modules.Formulare.Records
{
    using System;


    public sealed class Stoerung : DbEntity
    {
        #region Protokollblatt

        public string Id { get; set; }

        public bool? Ueberprueft { get; set; }

        public DateTime? UeberpruefungsDatum { get; set; }

        public string UeberpruefungsAccountName { get; set; }

        public string Vorfallnummer { get; set; }

        public string Personalnummer { get; set; }

        public DateTime Datum { get; set; }

        public string DefektesGeraet { get; set; }

        public string GeraeteNummer { get; set; }

        #endregion

        #region Fahrgast

        public string Linie { get; set; }

        public string HaltestelleLang { get; set; }

        public string Bemerkung { get; set; }

        public string DisplayFotosJa { get; set; }

        #endregion
    }
}
