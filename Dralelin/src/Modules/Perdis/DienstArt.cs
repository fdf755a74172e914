/*
 * Models a Dienst type read from PERDIS_Dienstart, sent as a broadcaster entity and compared by
 * value. CreateEntity maps one record into a new instance, and DeepClone copies every settable
 * property. Equals, GetHashCode and == share one field set: Id, MandantId, IstKonkretisierbar,
 * Beschreibung and SynchronizationsZeitpunkt. HasEqualId narrows identity to Id and MandantId, and
 * Farbe decodes FarbeString as hex on every read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;

using Briraria;

namespace Dralelin.Modules.Perdis
{
    public sealed class DienstArt : IEquatable<DienstArt>, IStammdatenEntity, IDatenBroadcasterEntity, ICloner<DienstArt>
    {
        public string TableName { get; } = "PERDIS_Dienstart";

        public int Id { get; set; }

        public int MandantId { get; set; }

        public string? Beschreibung { get; set; }

        public string? FarbeString { get; set; }

        public bool IstKonkretisierbar { get; set; }

        /// <summary>
        /// There is no null result here, so FarbeString must be set. An empty string pads to
        /// "FF000000", which is opaque black. "F00" becomes "000F00" and then "FF000F00", which
        /// gives alpha 255 and green 15.
        /// </summary>
        public Color Farbe
        {
            get
            {
                return Color.FromArgb(int.Parse(FarbeString!.Replace(
                    "#", string.Empty, StringComparison.Ordinal).PadLeft(6, '0').PadLeft(8, 'F'), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
            }
        }

        public DateTime? SynchronizationsZeitpunkt { get; set; }

        public bool IsDeleted { get; set; }

        public IStammdatenEntity CreateEntity(IDataRecord record)
        {
            // The timestamp column is cast to a non-nullable DateTime, so the record must hold a
            // value there even though the property is nullable. The same holds for the two bool
            // columns.
            return new DienstArt
            {
                Id = (int) record.GetColumnValue("Dienstart_Id"),
                MandantId = (int) record.GetColumnValue("Mandant_Id"),
                Beschreibung = (string) record.GetColumnValue("Bezeichnung"),
                FarbeString = (string) record.GetColumnValue("Farbe"),
                SynchronizationsZeitpunkt = (DateTime) record.GetColumnValue("SynchronisationsZeitpunkt"),
                IstKonkretisierbar = (bool) record.GetColumnValue("IstKonkretisierbar"),
                IsDeleted = (bool) record.GetColumnValue("IsDeleted")
            };
        }

        public DienstArt DeepClone()
        {
            return new DienstArt
            {
                Id = Id,
                MandantId = MandantId,
                Beschreibung = Beschreibung,
                FarbeString = FarbeString,
                IstKonkretisierbar = IstKonkretisierbar,
                SynchronizationsZeitpunkt = SynchronizationsZeitpunkt,
                IsDeleted = IsDeleted
            };
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as DienstArt);
        }

        public bool Equals(DienstArt? other)
        {
            if (other is null)
            {
                return false;
            }

            // FarbeString and IsDeleted are not compared, so two types that differ only in color
            // or deletion state count as equal.
            return Id == other.Id &&
                   MandantId == other.MandantId &&
                   IstKonkretisierbar == other.IstKonkretisierbar &&
                   string.Equals(Beschreibung, other.Beschreibung, StringComparison.Ordinal) &&
                   SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiplications wrap around instead of throwing, even in a build
            // that checks arithmetic.
            unchecked
            {
                var hashCode = 1900689803;
                hashCode = hashCode * -1521134295 + Id.GetHashCode();
                hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
                hashCode = hashCode * -1521134295 + IstKonkretisierbar.GetHashCode();
                // The ordinal hash of Beschreibung matches the ordinal comparison in Equals.
                hashCode = hashCode * -1521134295 + Beschreibung?.GetHashCode(StringComparison.Ordinal) ?? 0;
                return hashCode * -1521134295 + SynchronizationsZeitpunkt.GetHashCode();
            }
        }

        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            // The entity is cast without a check, so a different entity type throws
            // InvalidCastException.
            return Id == ((DienstArt) entity).Id && MandantId == ((DienstArt) entity).MandantId;
        }

        public override string ToString()
        {
            // This returns null when Beschreibung is null.
            return Beschreibung;
        }

        public static bool operator ==(DienstArt? dienstArt1, DienstArt? dienstArt2)
        {
            // Nulls are handled here before Equals(DienstArt) is reached, and two nulls count as
            // equal.
            return EqualityComparer<DienstArt>.Default.Equals(dienstArt1, dienstArt2);
        }

        public static bool operator !=(DienstArt dienstArt1, DienstArt dienstArt2)
        {
            return !(dienstArt1 == dienstArt2);
        }
    }
}
