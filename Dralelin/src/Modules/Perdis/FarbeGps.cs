namespace Dralelin.Modules.Perdis
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using Dralelin.Infrastructure.DataObjects;
    using Dralelin.Modules.DatenBroadcaster;
    using Dralelin.Modules.Stammdaten;

    /// <summary>
    /// Klasse für die Farben abhängig vom Alter der GPS-Nachricht.
    /// </summary>
    public class FarbeGps : IStammdatenEntity, IDatenBroadcasterEntity
    {
        /// <summary>
        /// Gets den Namen der zugehoerigen Tabelle.
        /// </summary>
        public string TableName => "STA_Farbe_Gps";

        /// <summary>
        /// Gets or sets die Zeit der letzten Synchronisation.
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <summary>
        /// Gets oder sets eine fortlaufende Id für die interne benutzung.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets die Mandantenid.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets sekunden wie Alt die Nachricht ist.
        /// </summary>
        public int ZeitraumInSekunden { get; set; }

        /// <summary>
        /// Gets or sets objektbeschreibung.
        /// </summary>
        public string Beschreibung { get; set; }

        /// <summary>
        /// Gets or sets die Farben als String.
        /// </summary>
        public string FarbeString { get; set; }

        /// <summary>
        /// Gets die Farbe als Color-Objekt.
        /// </summary>
        public Color Farbe => Color.FromArgb(int.Parse(this.FarbeString.Replace("#", string.Empty, StringComparison.Ordinal).PadLeft(6, '0').PadLeft(8, 'F'), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));

        /// <summary>
        /// Erstellt eine Instanz von <see cref="FarbeGps"/>.
        /// </summary>
        /// <param name="record">Der aktuelle Datensatz aus der Datenbank.</param>
        /// <returns>Die erstellte Instanz von FarbeGps.</returns>
        public IStammdatenEntity CreateEntity(IDataRecord record) => new FarbeGps
        {
            Id = (int)record.GetColumnValue("Farbe_Gps_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            ZeitraumInSekunden = (int)record.GetColumnValue("ZeitraumInSekunden"),
            FarbeString = (string)record.GetColumnValue("Farbe"),
        };

        /// <summary>
        /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
        /// </summary>
        /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
        /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // The cast throws InvalidCastException for any other broadcaster type.
            FarbeGps casteEntity = (FarbeGps)entity;

            // Identity is row id plus tenant; age threshold, description and colour may change
            // while the match still holds. Farbe parses FarbeString as hex after removing '#', so
            // "#80FF0000" becomes the int 0x80FF0000, alpha 0x80. A six-digit value such as
            // "FF0000" gives alpha 0, which is fully transparent. A null colour text throws
            // NullReferenceException.
            return this.Id == casteEntity.Id && this.MandantId == casteEntity.MandantId;
        }
    }
}
