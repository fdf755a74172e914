namespace Dralelin.Modules.Perdis
{
    using System;
    using System.Collections.Generic;
    using Dralelin.Infrastructure.DataObjects;
    using Dralelin.Modules.DatenBroadcaster;
    using Dralelin.Modules.Stammdaten;
    using Briraria;

    /// <summary>
    /// Klasse für eine Haltestelle. (Fahrwegssystem).
    /// </summary>
    public class Haltestelle : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<Haltestelle>, ICloner<Haltestelle>
    {
        /// <summary>
        /// The view stores degrees as integers in millionths of a degree. Dividing by this value
        /// gives decimal degrees, for example 8123456 becomes 8.123456. It is a double so that the
        /// division is not an integer division.
        /// </summary>
        private const double GpsKoordinateFloatingPoint = 1000000;

        /// <summary>
        /// Gets die Tabelle.
        /// </summary>
        public string TableName => "v_VDV_HaltestellenView";

        /// <summary>
        /// Gets or sets die MandantenId.
        /// </summary>
        public int MandantId { get; set; } = 100;

        /// <summary>
        /// Gets or sets ReferenzOrt in VDV-Punktattributtabelle.
        /// </summary>
        public string OrtId { get; set; }

        /// <summary>
        /// Gets or sets 5 = STAnlage-CTreppe; 6 = STAnlage-CBAO.
        /// </summary>
        public int OrtTypId { get; set; }

        /// <summary>
        /// Gets or sets Versionsnummer des Datensatzes.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets Gültig seit.
        /// </summary>
        public DateTime GueltigAb { get; set; }

        /// <summary>
        /// Gets or sets Bezeichnung des Quellobjekts.
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Gets or sets Objektart.
        /// </summary>
        public string Typ { get; set; }

        /// <summary>
        /// Gets or sets ReferenzOrt in der vdv-Partner-Tabelle.
        /// </summary>
        public int ReferenzOrtId { get; set; }

        /// <summary>
        /// Gets or sets Ortsbezeichnung ausführlich des Abbild-Objekts.
        /// </summary>
        public string ReferenzOrtBezeichnung { get; set; }

        /// <summary>
        /// Gets or sets Ortsbezeichnung kurz (ggf. abgekürzt) des Abbild-Objekts.
        /// </summary>
        public string ReferenzOrtKurzBezeichnung { get; set; }

        /// <summary>
        /// Gets or sets Benachbarter LST-Weichenpunkt (nächster vor- oder nachlaufender). .
        /// </summary>
        public int? Wabe { get; set; }

        /// <summary>
        /// Gets or sets Längengrad in Millionstel Grad.
        /// </summary>
        public int LaengenGrad { get; set; }

        /// <summary>
        /// Gets or sets Breitengrad in Millionstel Grad.
        /// </summary>
        public int BreitenGrad { get; set; }

        /// <summary>
        /// Gets or sets einen Wert, der angibt, zu welchem Zeitpunkt die Entität zum letzten Mal synchronisiert wurde.
        /// </summary>
        public DateTime? SynchronizationsZeitpunkt { get; set; }

        /// <summary>
        /// Gets die ShortString.
        /// </summary>
        public string ShortString => this.ReferenzOrtBezeichnung + " - " + this.Bezeichnung;

        /// <summary>
        /// Erstellt eine Instanz von <see cref="Haltestelle"/>.
        /// </summary>
        /// <param name="record">Der aktuelle Datensatz aus der Datenbank.</param>
        /// <returns>Die erstellte Instanz von Haltestelle.</returns>
        public IStammdatenEntity CreateEntity(IDataRecord record) =>
            new Haltestelle()
            {
                OrtId = (string)record.GetColumnValue("Ort_Id"),
                OrtTypId = (int)record.GetColumnValue("OrtTyp_Id"),
                Version = (int)record.GetColumnValue("VdvVersion"),
                GueltigAb = record.GetColumnValue<DateTime>("GueltigAb"),
                Typ = (string)record.GetColumnValue("Typ"),
                Bezeichnung = (string)record.GetColumnValue("Bezeichnung"),
                ReferenzOrtBezeichnung = (string)record.GetColumnValue("Ort"),
                ReferenzOrtId = (int)record.GetColumnValue("ReferenzOrt_Id"),
                ReferenzOrtKurzBezeichnung = (string)record.GetColumnValue("OrtKurz"),
                Wabe = (int?)record.GetColumnValue("Wabe"),
                LaengenGrad = (int)record.GetColumnValue("Longitude"),
                BreitenGrad = (int)record.GetColumnValue("Latitude"),
            };

        /// <summary>
        /// Erstellt eine Kopie dieser Haltestelle-Instanz.
        /// </summary>
        /// <returns>Neue Kopie dieses Objekts.</returns>
        public Haltestelle DeepClone() =>
            new()
            {
                MandantId = this.MandantId,
                OrtId = this.OrtId,
                OrtTypId = this.OrtTypId,
                Version = this.Version,
                GueltigAb = this.GueltigAb,
                Bezeichnung = this.Bezeichnung,
                Typ = this.Typ,
                ReferenzOrtId = this.ReferenzOrtId,
                ReferenzOrtBezeichnung = this.ReferenzOrtBezeichnung,
                ReferenzOrtKurzBezeichnung = this.ReferenzOrtKurzBezeichnung,
                Wabe = this.Wabe,
                LaengenGrad = this.LaengenGrad,
                BreitenGrad = this.BreitenGrad,
                SynchronizationsZeitpunkt = this.SynchronizationsZeitpunkt,
            };

        /// <summary>
        /// Gibt die geographischen Koordinaten zurück.
        /// </summary>
        /// <returns>Geographische Koordinaten.</returns>
        public GpsKoordinate GetCoordinates() => new GpsKoordinate(this.LaengenGrad / GpsKoordinateFloatingPoint, this.BreitenGrad / GpsKoordinateFloatingPoint);

        /// <summary>
        /// Überprüft, ob der Inhalt der übermittelten Entity hinsichtlich der ID-Felder identisch ist.
        /// </summary>
        /// <param name="entity">Die zu überprüfende Datenbankentität.</param>
        /// <returns>True wenn der Inhalt identisch ist, sonst False.</returns>
        public bool HasEqualId(IDatenBroadcasterEntity? entity) => entity is Haltestelle casteEntity && string.Equals(casteEntity.OrtId, this.OrtId, StringComparison.OrdinalIgnoreCase) && casteEntity.OrtTypId == this.OrtTypId && casteEntity.ReferenzOrtId == this.ReferenzOrtId;

        /// <summary>
        /// Determines whether the specified <see cref="Haltestelle" /> is equal to the current <see cref="Haltestelle" />.
        /// </summary>
        /// <param name="other">The <see cref="Haltestelle" /> to compare with the current <see cref="Haltestelle" />.</param>
        /// <returns>
        /// True if the specified <see cref="Haltestelle" /> is equal to the current <see cref="Haltestelle" />; otherwise, false.
        /// </returns>
        public bool Equals(Haltestelle? other)
            => other != null &&
              this.MandantId == other.MandantId &&
              string.Equals(this.OrtId, other.OrtId, StringComparison.Ordinal) &&
              string.Equals(this.Bezeichnung, other.Bezeichnung, StringComparison.Ordinal) &&
              string.Equals(this.Typ, other.Typ, StringComparison.Ordinal) &&
              string.Equals(this.ReferenzOrtBezeichnung, other.ReferenzOrtBezeichnung, StringComparison.Ordinal) &&
              string.Equals(this.ReferenzOrtKurzBezeichnung, other.ReferenzOrtKurzBezeichnung, StringComparison.Ordinal) &&
              this.OrtTypId == other.OrtTypId &&
              this.Version == other.Version &&
              this.GueltigAb == other.GueltigAb &&
              this.ReferenzOrtId == other.ReferenzOrtId &&
              this.Wabe == other.Wabe &&
              this.LaengenGrad == other.LaengenGrad &&
              this.BreitenGrad == other.BreitenGrad &&
              this.SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;

        /// <summary>
        /// Gibt den ToStringFull zurück.
        /// </summary>
        /// <returns>Gibt die Zeichenkette "Haltestelle" mit allen Eigenschaften zurück.</returns>
        public string ToFullString()
            => $"Haltestelle - OrtId:{this.OrtId}{Environment.NewLine}OrtTypId:{this.OrtTypId}{Environment.NewLine}Version:{this.Version}{Environment.NewLine}Bezeichnung:{this.Bezeichnung}{Environment.NewLine}" +
                $"Typ:{this.Typ}{Environment.NewLine}ReferenzOrtId:{this.ReferenzOrtId}{Environment.NewLine}ReferenzOrtBezeichnung:{this.ReferenzOrtBezeichnung}{Environment.NewLine}ReferenzOrtKurzBezeichnung:{this.ReferenzOrtKurzBezeichnung}{Environment.NewLine}Wabe:{this.Wabe}{Environment.NewLine}" +
                $"LaengenGrad:{this.LaengenGrad}{Environment.NewLine}BreitenGrad:{this.BreitenGrad}{Environment.NewLine}SynchronizationsZeitpunkt:{this.SynchronizationsZeitpunkt}";

        /// <summary>
        /// Returns ShortString.
        /// </summary>
        /// <returns>Haltestelle ReferenzOrtId + Bezeichnung.</returns>
        public override string ToString() => $"{this.ReferenzOrtId} {this.ReferenzOrtBezeichnung} - {this.Bezeichnung}";

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object? obj) => this.Equals(obj as Haltestelle);

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A <see cref="int" /> for the current <see cref="Haltestelle" />.</returns>
        public override int GetHashCode()
        {
            // Every field that Equals compares also goes into the hash; a field added to Equals
            // must be added here too, or equal objects may hash differently. OrtId goes in
            // case-sensitively here, matching Equals, which compares OrtId ordinally, whereas
            // HasEqualId compares it ignoring case. Null strings hash to 0 through
            // EqualityComparer. The arithmetic is unchecked, so overflow wraps around.
            int hashCode = -1193971807;
            hashCode = (hashCode * -1521134295) + this.MandantId.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.OrtId);
            hashCode = (hashCode * -1521134295) + this.OrtTypId.GetHashCode();
            hashCode = (hashCode * -1521134295) + this.Version.GetHashCode();
            hashCode = (hashCode * -1521134295) + this.GueltigAb.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Bezeichnung);
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.Typ);
            hashCode = (hashCode * -1521134295) + this.ReferenzOrtId.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.ReferenzOrtBezeichnung);
            hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.ReferenzOrtKurzBezeichnung);
            hashCode = (hashCode * -1521134295) + EqualityComparer<int?>.Default.GetHashCode(this.Wabe);
            hashCode = (hashCode * -1521134295) + this.LaengenGrad.GetHashCode();
            hashCode = (hashCode * -1521134295) + this.BreitenGrad.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<DateTime?>.Default.GetHashCode(this.SynchronizationsZeitpunkt);
            return hashCode;
        }

        /// <summary>
        /// Determines whether one specified <see cref="Haltestelle" /> is equal to another specified <see cref="Haltestelle" />.
        /// </summary>
        /// <param name="left">The first <see cref="Haltestelle" /> to compare.</param>
        /// <param name="right">The second <see cref="Haltestelle" /> to compare.</param>
        /// <returns>
        /// True if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, false.
        /// </returns>
        public static bool operator ==(Haltestelle left, Haltestelle right)
            => EqualityComparer<Haltestelle>.Default.Equals(left, right);

        /// <summary>
        /// Determines whether one specified <see cref="Haltestelle" /> is unequal to another specified <see cref="Haltestelle" />.
        /// </summary>
        /// <param name="left">The first <see cref="Haltestelle" /> to compare.</param>
        /// <param name="right">The second <see cref="Haltestelle" /> to compare.</param>
        /// <returns>
        /// True if <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=(Haltestelle left, Haltestelle right) => !(left == right);
    }
}
