/*
 * Models a Perdis order type that is loaded from a data record, sent as a broadcaster entity and
 * compared by value. CreateEntity maps one PERDIS_Auftragsart row into a new instance. DeepClone
 * copies every settable property. Equals, GetHashCode and == cover all fields, including the color
 * parsed from FarbeString, while HasEqualId matches only on Id and MandantId.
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
    public sealed class AuftragsArt : IStammdatenEntity, IDatenBroadcasterEntity, IEquatable<AuftragsArt>, ICloner<AuftragsArt>
    {
        public int Id { get; set; }
        public int MandantId { get; set; }
        public string? Beschreibung { get; set; }
        public string? FarbeString { get; set; }
        /// <summary>
        /// Parsed on every access; null when FarbeString is null, empty or whitespace. A leading
        /// "#" is stripped and the rest read as hex ARGB, so "#FF00FF00" gives alpha 255 with green
        /// 255; six digits or fewer are read as RGB with alpha 255. Text that is not hex throws
        /// FormatException.
        /// </summary>
        public Color? Farbe
        {
            get
            {
                if (string.IsNullOrWhiteSpace(FarbeString))
                    return null;
                // Replace removes every "#", not only a leading one. Example: "1F" pads to
                // "00001F" and then to "FF00001F", which gives alpha 255 and blue 31. More than
                // eight hex digits do not fit an int and throw OverflowException.
                return Color.FromArgb(int.Parse(FarbeString.Replace(
                    "#", string.Empty, StringComparison.Ordinal).PadLeft(6, '0').PadLeft(8, 'F'), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
            }
        }
        public bool IstAnlegbar { get; set; }
        public bool IstKonkretisierbar { get; set; }
        public bool IstKuerzbar { get; set; }
        public bool IstGruppierbar { get; set; }
        public bool IstPlatzhalter { get; set; }
        public RemosDatenQuelle Quelle { get; set; }
        public DateTime? SynchronizationsZeitpunkt { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The property is get-only with an initializer, so every instance, clones included,
        /// carries the same table name without DeepClone copying it.
        /// </summary>
        public string TableName { get; } = "PERDIS_Auftragsart";

        /// <summary>
        /// The method never reads this and always builds a fresh instance, so any instance, even an
        /// empty one, can act as the factory for a row. The four flags wrapped in "?? false" read a
        /// null column as false. IstKonkretisierbar and IsDeleted are unboxed directly, so a null
        /// there throws.
        /// </summary>
        public IStammdatenEntity CreateEntity(IDataRecord record)
        {
            return new AuftragsArt
            {
                Id = (int) record.GetColumnValue("Auftragsart_Id"),
                MandantId = (int) record.GetColumnValue("Mandant_Id"),
                Beschreibung = (string) record.GetColumnValue("Bezeichnung"),
                IstAnlegbar = (bool) (record.GetColumnValue("IstAnlegbar") ?? false),
                IstKuerzbar = (bool) (record.GetColumnValue("IstKuerzbar") ?? false),
                IstPlatzhalter = (bool) (record.GetColumnValue("IstPlatzhalter") ?? false),
                IstGruppierbar = (bool) (record.GetColumnValue("IstGruppierbar") ?? false),
                Quelle = EnumCodeLongTextAttribute.ParseCode<RemosDatenQuelle>((string) record.GetColumnValue("DatenQuelle")),
                FarbeString = (string) record.GetColumnValue("Farbe"),
                SynchronizationsZeitpunkt =
                    (DateTime?) record.GetColumnValue("SynchronizationsZeitpunkt"),
                IstKonkretisierbar = (bool) record.GetColumnValue("IstKonkretisierbar"),
                IsDeleted = (bool) record.GetColumnValue("IsDeleted")
            };
        }

        /// <summary>
        /// The entity is cast without a type check, so passing a different entity type throws
        /// InvalidCastException. Unlike Equals, any other field may differ.
        /// </summary>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            return Id == ((AuftragsArt) entity).Id && MandantId == ((AuftragsArt) entity).MandantId;
        }

        /// <summary>
        /// Besides the strings, every field is a value or a nullable value, so the copy shares no
        /// mutable state with the source.
        /// </summary>
        public AuftragsArt DeepClone()
        {
            return new AuftragsArt
            {
                Id = Id,
                MandantId = MandantId,
                Beschreibung = Beschreibung,
                FarbeString = FarbeString,
                IstAnlegbar = IstAnlegbar,
                IstKonkretisierbar = IstKonkretisierbar,
                IstKuerzbar = IstKuerzbar,
                IstPlatzhalter = IstPlatzhalter,
                IstGruppierbar = IstGruppierbar,
                Quelle = Quelle,
                SynchronizationsZeitpunkt = SynchronizationsZeitpunkt,
                IsDeleted = IsDeleted
            };
        }

        public bool Equals(AuftragsArt? other)
        {
            // Farbe is parsed again on both sides here, so a FarbeString that is not hex makes
            // Equals throw FormatException. Two null FarbeStrings give two null colors, which
            // count as equal.
            return other is not null && Id == other.Id && MandantId == other.MandantId &&
                   string.Equals(Beschreibung, other.Beschreibung, StringComparison.Ordinal) &&
                   string.Equals(FarbeString, other.FarbeString, StringComparison.Ordinal) &&
                   Farbe == other.Farbe && IstAnlegbar == other.IstAnlegbar &&
                   IstKonkretisierbar == other.IstKonkretisierbar && IstKuerzbar == other.IstKuerzbar &&
                   IstPlatzhalter == other.IstPlatzhalter && IstGruppierbar == other.IstGruppierbar &&
                   IsDeleted == other.IsDeleted && Quelle == other.Quelle &&
                   SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as AuftragsArt);
        }

        public override int GetHashCode()
        {
            // The hash folds in the same fields that Equals compares, so instances that are equal
            // produce equal hashes.
            var hashCode = -816779182;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Beschreibung);
            hashCode = hashCode * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(FarbeString);
            hashCode = hashCode * -1521134295 + Farbe?.GetHashCode() ?? 0;
            hashCode = hashCode * -1521134295 + IstAnlegbar.GetHashCode();
            hashCode = hashCode * -1521134295 + IstKonkretisierbar.GetHashCode();
            hashCode = hashCode * -1521134295 + IstKuerzbar.GetHashCode();
            hashCode = hashCode * -1521134295 + IstPlatzhalter.GetHashCode();
            hashCode = hashCode * -1521134295 + IstGruppierbar.GetHashCode();
            hashCode = hashCode * -1521134295 + IsDeleted.GetHashCode();
            hashCode = hashCode * -1521134295 + Quelle.GetHashCode();
            hashCode = hashCode * -1521134295 + SynchronizationsZeitpunkt.GetHashCode();
            return hashCode;
        }

        public override string? ToString()
        {
            // This returns null when Beschreibung is null.
            return Beschreibung;
        }

        public static bool operator ==(AuftragsArt? auftragsArt1, AuftragsArt? auftragsArt2)
        {
            // EqualityComparer checks nulls first: two nulls are equal and a single null is not.
            // Only when both sides are non-null does it call Equals(AuftragsArt).
            return EqualityComparer<AuftragsArt>.Default.Equals(auftragsArt1, auftragsArt2);
        }

        public static bool operator !=(AuftragsArt? auftragsArt1, AuftragsArt? auftragsArt2)
        {
            return !(auftragsArt1 == auftragsArt2);
        }
    }
}
