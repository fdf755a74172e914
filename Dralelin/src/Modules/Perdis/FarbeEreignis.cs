namespace Dralelin.Modules.Perdis
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using Dralelin.Infrastructure.DataObjects;
    using Dralelin.Modules.DatenBroadcaster;
    using Dralelin.Modules.Ereignisliste;
    using Dralelin.Modules.Stammdaten;
    using Briraria;

    /// <summary>
    /// Klasse für die Farben der Ereignis.
    /// </summary>
    public class FarbeEreignis : IStammdatenEntity, IDatenBroadcasterEntity
    {
        /// <summary>
        /// Gets den Namen der zugehoerigen Tabelle.
        /// </summary>
        public string TableName => "STA_Farbe_Ereignis";

        /// <summary>
        /// Gets or sets die Ereignistyp.
        /// </summary>
        public EreignisTyp EreignisTyp { get; set; }

        /// <summary>
        /// Gets or sets die Mandantenid.
        /// </summary>
        public int MandantId { get; set; }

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
        /// Erstellt eine Instanz von <see cref="FarbeEreignis"/>.
        /// </summary>
        /// <param name="record">Der aktuelle Datensatz aus der Datenbank.</param>
        /// <returns>Die erstellte Instanz von FarbeEreignis.</returns>
        public IStammdatenEntity CreateEntity(IDataRecord record) => new FarbeEreignis()
        {
            // Tabellennamen: STA_Farbe_Ereignis
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            EreignisTyp = EnumCodeLongTextAttribute.ParseCode<EreignisTyp>((string)record.GetColumnValue("EreignisTyp")),
            FarbeString = (string)record.GetColumnValue("Farbe"),
        };

        /// <summary>
        /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
        /// </summary>
        /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
        /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // Identity is the event type together with the tenant. The cast throws if the entity
            // is of another type.
            FarbeEreignis casteEntity = (FarbeEreignis)entity;
            return this.EreignisTyp == casteEntity.EreignisTyp && this.MandantId == casteEntity.MandantId;
        }
    }
}
