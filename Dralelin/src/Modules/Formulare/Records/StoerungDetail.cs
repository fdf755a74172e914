/*
 * Detail view of a device fault report. It is not a DbEntity. Next to the Stoerung fields it adds
 * a serial number string and an integer group, and it gives id and display text for line,
 * direction and stop. Photos arrive as one raw byte array, together with an import date and the
 * nullable review fields.
 */
namespace Dralelin.Modules.Formulare.Records
{
    using System;

    public sealed class StoerungDetail
    {
        #region Protokollblatt

        public string Id { get; set; }

        public string MtSerialNumber { get; set; }

        public string Vorfallnummer { get; set; }

        public string Personalnummer { get; set; }

        public int Gruppe { get; set; }

        public DateTime Datum { get; set; }

        public string DefektesGeraet { get; set; }

        public string GeraeteNummer { get; set; }

        public string LinieId { get; set; }

        public string Linie { get; set; }

        public string RichtungId { get; set; }

        public string Richtung { get; set; }

        public string HaltestelleId { get; set; }

        public string HaltestelleKurz { get; set; }

        public string HaltestelleLang { get; set; }

        public string Bemerkung { get; set; }

        #endregion

        public byte[] Fotos { get; set; }

        public DateTime ImportDatum { get; set; }

        public bool? Ueberprueft { get; set; }

        public DateTime? UeberpruefungsDatum { get; set; }

        public string UeberpruefungsAccountName { get; set; }
    }
}
