using Dralelin.Infrastructure.Database;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.TagVerwaltung;
using System;
using System.Data.Common;
using Dralelin.Modules.AccessControl;

namespace Dralelin.Modules.WL.VerfuegbarkeitsDarstellung.GruppenVerwaltung
{
    /// <summary>
    /// Ein Mitglied einer nicht roten Gruppe inkl. der für die Anzeige notwendigen Daten. Diese Entity wird dem CAD über den Datenbroadcaster zur Verfügung gestellt
    /// </summary>
    public sealed class VerfuegbarkeitsGruppenMitglied : IDatenBroadcasterEntity
    {
        /// <summary>
        /// Der Primärschlüssel des Accounts des Gruppenmitglieds
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Der Vorname des Fahrers
        /// </summary>
        public string Vorname { get; set; }

        /// <summary>
        /// Der Nachname des Fahrers
        /// </summary>
        public string Nachname { get; set; }

        /// <summary>
        /// Die Dienststelle des Fahrers
        /// </summary>
        public string Dienststelle { get; set; }

        /// <summary>
        /// Der ursprüngliche Startzeitpunkt der Gruppe.
        /// </summary>
        public DateTime DienstBeginn { get; set; }

        /// <summary>
        /// Der aktuelle Dienstbeginn des Mitglieds
        /// </summary>
        public DateTime ActualStartDate { get; set; }

        /// <summary>
        /// Der Dienstende des Dienstes, den das Gruppenmitglied dient
        /// </summary>
        public DateTime DienstEnde { get; set; }

        /// <summary>
        /// Der Name des Dienstes
        /// </summary>
        public string DienstName { get; set; }

        /// <summary>
        /// Die Kategorie der Gruppe, die als Schlüssel genutzt wird
        /// </summary>
        public string Kategorie { get; set; }

        /// <summary>
        /// Die Bezeichnung der Gruppe, die auch als Anzeige im Vorsystem genutzt wird
        /// </summary>
        public string Gruppe { get; set; }

        /// <summary>
        /// Indiziert, ob der Account Gruppenführer ist. Da ein Mitglied auch Führer sein kann, ist dies von IstMitglied getrennt.
        /// </summary>
        public bool GruppenFuehrung { get; set; }

        /// <summary>
        /// Indiziert, ob der Account Mitglied der Gruppe ist. Ein Hjndiz ist, dass ein MT mit der Verfügbarkeitsgruppe verknüpft ist.
        /// </summary>
        public bool IstMitglied { get; set; }

        /// <summary>
        /// Das Tag, mit dessen Scan die Mitgliedschaft akzeptiert wurde
        /// </summary>
        public NFCTag MitgliedTag { get; set; }

        /// <summary>
        /// Der in der Kategorisierung dieses NFC festgelegte Tag der Gruppe
        /// </summary>
        public NFCTag GruppenTag { get; set; }

        /// <summary>
        /// Der Zeitstempel, wann der Gruppenführer die Synchornisationsleiste des MTs abmeldet
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <inheritdoc />
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            return true;
        }

        /// <summary>
        /// Mandant of the member. It is set by the caller and appears nowhere else in this type.
        /// </summary>
        public int MandantId { get; set; }
    }


}
