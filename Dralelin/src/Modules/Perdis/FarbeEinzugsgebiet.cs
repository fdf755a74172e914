namespace Dralelin.Modules.Perdis
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using Dralelin.Infrastructure.DataObjects;
    using Dralelin.Modules.DatenBroadcaster;
    using Dralelin.Modules.Stammdaten;
    using Briraria;

    /// <summary>
    /// Klasse für die Farben der unterschiedlichen Einzugsgebiete.
    /// </summary>
    public class FarbeEinzugsgebiet : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<FarbeEinzugsgebiet>, ICloner<FarbeEinzugsgebiet>
    {
        /// <summary>
        /// Gets den Namen der zugehoerigen Tabelle.
        /// </summary>
        public string TableName => "STA_LayerEinzugsgebiet";

        /// <summary>
        /// Gets oder sets die fortlaufende Mandanten Id.
        /// </summary>
        public int MandantId { get; set; }

        /// <summary>
        /// Gets or sets den Einzugsradius in Metern.
        /// </summary>
        public int RadiusInMeter { get; set; }

        /// <summary>
        /// Gets die Farben als string.
        /// </summary>
        public string FarbeString { get; set; }

        /// <summary>
        /// Gets die Farbe als Color-Objekt.
        /// </summary>
        public Color Farbe
        {
            get
            {
                string hex = this.FarbeString.Replace("#", string.Empty, StringComparison.Ordinal);
                int argb = int.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                return hex.Length <= 6 ? Color.FromArgb(255, Color.FromArgb(argb)) : Color.FromArgb(argb);
            }
        }

        /// <summary>
        /// Gets or sets die Zeit der letzten Synchronisation.
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <summary>
        /// Erstellt eine Instanz von <see cref="FarbeEinzugsgebiet"/>.
        /// </summary>
        /// <param name="record">Der aktuelle Datensatz aus der Datenbank.</param>
        /// <returns>Die erstellte Instanz von FarbeEinzugsgebiet.</returns>
        public IStammdatenEntity CreateEntity(IDataRecord record) => new FarbeEinzugsgebiet
        {
            // Tabellennamen: STA_LayerEinzugsgebiet
            MandantId = (int)record.GetColumnValue("Mandant_Id"),
            RadiusInMeter = (int)record.GetColumnValue("RadiusInMeter"),
            FarbeString = (string)record.GetColumnValue("Farbe"),
        };

        /// <summary>
        /// Erstellt eine Kopie dieser FarbeEinzugsgebiet-Instanz.
        /// </summary>
        /// <returns>Neue Kopie dieses Objekts.</returns>
        public FarbeEinzugsgebiet DeepClone() =>
            new()
            {
                FarbeString = this.FarbeString,
                MandantId = this.MandantId,
                RadiusInMeter = this.RadiusInMeter,
                SynchronizationsZeitpunkt = this.SynchronizationsZeitpunkt
            };

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this FarbeEinzugsgebiet.
        /// </summary>
        /// <param name="other">The <see cref="FarbeEinzugsgebiet" /> to compare with this FarbeEinzugsgebiet.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this FarbeEinzugsgebiet; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(FarbeEinzugsgebiet? other) => other != null && other.MandantId == this.MandantId && string.Equals(other.FarbeString, this.FarbeString, StringComparison.OrdinalIgnoreCase) && other.RadiusInMeter == this.RadiusInMeter;

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this FarbeEinzugsgebiet.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this FarbeEinzugsgebiet.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this FarbeEinzugsgebiet; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object? obj) => this.Equals(obj as FarbeEinzugsgebiet);

        /// <summary>
        /// Returns a hash code calculate from the compared properties.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() => HashCode.Combine(this.MandantId, this.RadiusInMeter, this.FarbeString?.ToUpperInvariant());

        /// <summary>
        /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
        /// </summary>
        /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
        /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // A foreign entity type makes this cast throw InvalidCastException.
            FarbeEinzugsgebiet casteEntity = (FarbeEinzugsgebiet)entity;
            // Identity is the radius together with the tenant, so two tenants using the same
            // radius stay two entities. Equals also compares the colour, ignoring case, so
            // "#ff0000" and "#FF0000" are equal, and GetHashCode upper-cases the colour to stay
            // consistent with that.
            return this.RadiusInMeter == casteEntity.RadiusInMeter && this.MandantId == casteEntity.MandantId;
        }

        /// <summary>
        /// Determines whether one specified <see cref="FarbeEinzugsgebiet" /> is equal to another specified <see cref="FarbeEinzugsgebiet" />.
        /// </summary>
        /// <param name="left">The first <see cref="FarbeEinzugsgebiet" /> to compare.</param>
        /// <param name="right">The second <see cref="FarbeEinzugsgebiet" /> to compare.</param>
        /// <returns>
        /// True if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, false.
        /// </returns>
        public static bool operator ==(FarbeEinzugsgebiet? left, FarbeEinzugsgebiet? right) => EqualityComparer<FarbeEinzugsgebiet>.Default.Equals(left, right);

        /// <summary>
        /// Determines whether one specified <see cref="FarbeEinzugsgebiet" /> is unequal to another specified <see cref="FarbeEinzugsgebiet" />.
        /// </summary>
        /// <param name="left">The first <see cref="FarbeEinzugsgebiet" /> to compare.</param>
        /// <param name="right">The second <see cref="FarbeEinzugsgebiet" /> to compare.</param>
        /// <returns>
        /// True if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(FarbeEinzugsgebiet? left, FarbeEinzugsgebiet? right) => !(left == right);
    }
}
