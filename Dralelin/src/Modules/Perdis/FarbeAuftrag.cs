namespace Dralelin.Modules.Perdis
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using Dralelin.Infrastructure.DataObjects;
    using Dralelin.Modules.DatenBroadcaster;
    using Dralelin.Modules.Stammdaten;

    /// <summary>
    /// Klasse für die Farben der unterschiedlichen Prioritaeten.
    /// </summary>
    public class FarbeAuftrag : IStammdatenEntity, IDatenBroadcasterEntity
    {
        /// <summary>
        /// Gets den Namen der zugehoerigen Tabelle.
        /// </summary>
        public string TableName => "STA_Farbe_Auftrag";

        /// <summary>
        /// Gets oder sets eine fortlaufende Id für die interne benutzung.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets die mandantenid.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets die Prioritaeten.
        /// </summary>
        public int Prioritaet { get; set; }

        /// <summary>
        /// Gets or sets die Farben als String.
        /// </summary>
        public string FarbeString { get; set; }

        /// <summary>
        /// Gets die Farbe als Color-Objekt.
        /// </summary>
        public Color Farbe => Color.FromArgb(int.Parse(this.FarbeString.Replace("#", string.Empty, StringComparison.Ordinal).PadLeft(6, '0').PadLeft(8, 'F'), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));

        /// <summary>
        /// Gets or sets die Zeit der letzten Synchronisation.
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <summary>
        /// Erstellt eine Instanz von <see cref="FarbeAuftrag"/>.
        /// </summary>
        /// <param name="record">Der aktuelle Datensatz aus der Datenbank.</param>
        /// <returns>Die erstellte Instanz von FarbeAuftrag.</returns>
        public IStammdatenEntity CreateEntity(IDataRecord record) => new FarbeAuftrag
        {
            Id = (int)record.GetColumnValue("Farbe_Auftrag_Id"),
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            Prioritaet = (int)record.GetColumnValue("Prioritaet"),
            FarbeString = (string)record.GetColumnValue("Farbe"),
        };

        /// <summary>
        /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
        /// </summary>
        /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
        /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // The cast throws if the entity is another broadcaster type. Identity is the row id
            // together with the tenant; Prioritaet and the colour text may change without breaking
            // the match.
            FarbeAuftrag casteEntity = (FarbeAuftrag)entity;
            return this.Id == casteEntity.Id && this.MandantId == casteEntity.MandantId;
        }
    }
}
