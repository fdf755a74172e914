using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Dralelin.Modules.AccessControl;
using Briraria;
using MessagePack;

namespace Dralelin.WL.Scheine
{
    /// <summary>
    /// Ein Pool definiert eine Gruppe von Erlag- oder Ersatzfahrscheinen, welche Dienststellen_übergreifend verwaltet, nachbestellt oder unter gewissen Zugriffsrechten verfügbar sind.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    public class ScheinePool : DbEntity, IEquatable<ScheinePool>, ICloner<ScheinePool>
    {
        /// <summary>
        /// Technischer Identifikator, welcher vom Gesamtsystem vergeben wird.
        /// <br/>Da die Poolverwaltung nur innerhalb eines Einzelsystems erfolgt, kann ein fixer Wert vergeben werden.
        /// </summary>
        public required string PoolId { get; set; }

        /// <summary>
        /// Von einem Nutzer vergebener Name für diesen PoolId.
        /// <br/>Andere Nutzer sollten Bezeichnung_übergreifend die selbe Bezeichnungen pro PoolId verwenden.
        /// </summary>
        public required string Bezeichnung { get; set; }

        /// <summary>
        /// Der erste Erinnerungswert, wenn die Anzahl der im Pool verfügbaren Scheine unter diesem Wert sinkt, wird ein optischer und akustischer Erinnerungston bzw. Hinweis abgespielt.
        /// <br/>Wenn dieser Wert nicht definiert wurde, gibt es zu diesem Treshold keine Erinnerung.
        /// </summary>
        public int? SchwellWert1 { get; set; }

        /// <summary>
        /// Der zweite Erinnerungswert – zwischen <see cref="SchwellWert1"/> und <see cref="SchwellWert3"/>, der die Dringlichkeit der vorhandenen Scheine visualisiert.
        /// <br/>Wenn dieser Wert nicht definiert wurde, gibt es zu diesem Treshold keine Erinnerung.
        /// </summary>
        public int? SchwellWert2 { get; set; }

        /// <summary>
        /// Der 3. Erinnerungswert - zwischen <see cref="SchwellWert1"/> und <see cref="SchwellWert3"/>, der die Dringlichkeit der vorhandenen Scheine visualisiert
        /// Wenn dieser Wert nicht definiert wurde, gibt es zu diesem Treshold keine Erinnerung.
        /// </summary>
        public int? SchwellWert3 { get; set; }

        /// <summary>
        /// HTML-konformer Hexadezimaler RGB-Wert, ohne #, der an der Schwelle 1 in den Visualisierungen dieses Ersatzfahrscheinpool verwendet wird.
        /// </summary>
        public string SchwellwertFarbe1 { get; set; }

        /// <summary>
        /// HTML-konformer Hexadezimaler RGB-Wert, ohne #, der an der Schwellwert 2 zwischen <see cref="SchwellWert1"/> und <see cref="SchwellWert3"/>, in den Visualisierungen dieses Ersatzfahrscheinpool verwendet wird.
        /// </summary>
        public string SchwellwertFarbe2 { get; set; }

        /// <summary>
        /// HTML-conformer hexadezimaler RGB Wert, ohne #, der an der Schwelle 3 in den Visualisierungen des Ersatzfahrscheinpool verwendet wird.
        /// </summary>
        public string SchwellwertFarbe3 { get; set; }

        /// <summary>
        /// Abteilungen, welche grundsätzlich im Kontext dieses Fahrscheinpools relevant sind.
        /// </summary>
        public List<Abteilung> Dienststellen { get; set; }

        /// <summary>
        /// Gesamtzahl der im Erlagschienpool hinterlegten Scheine im Sinne eines technischen Identifikators. Damit auch im Katastrophenfall noch Fahrscheine auf das Einzelsystem geschrieben werden können!
        /// Diese Attribut ist <c>null</c>, wenn der <see cref="ScheinePool"/> lediglich für eine Kategorisierung einzelner Pakete genutzt wird.
        /// </summary>
        public int? AnzahlPakete { get; set; }

        /// <summary>
        /// Anzahl der pools_spezifisch einem oder mehreren Paketen zugewiesenen Scheine im Sinne einer teknischen Zuordnung.
        /// Ist <c>null</c>, wenn der Pool keine Scheine zugeordent hat, oder wenn es sich um einen Katalogeintrag handelt der überhaupt keine Scheine vergibt.
        /// </summary>
        public int? AnzahlPaketeZugewiesen { get; set; }

        /// <summary>
        /// Anzahl an Scheinen, welche zur Zeit noch im regulären Arbeitsbestand des Systems vorhanden ist.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public int? AnzahlPaketeVerfuegbar => (AnzahlPakete - (AnzahlPaketeZugewiesen ?? 0)) ?? 0;

        /// <summary>
        /// Komma getrennte Auflistung von nutzungsberechtigten Dienststellen dieses Erlagscheinpools.
        /// </summary>
        [MessagePack.IgnoreMember,XmlIgnore]
        public string DienststellenList => Dienststellen?.Any() != true ? null : string.Join(',', Dienststellen?.Select((Abteilung d)=> { return d.Bezeichnung; }));

        #region IEquatable

        public bool Equals(ScheinePool other)
        {
            // Equality covers every stored field, including the pool's own count fields, so two
            // snapshots of the same pool taken at different fill levels compare unequal.
            // Dienststellen is compared by reference through the default list comparer, not
            // element by element.
            return other is not null
                   && PoolId == other.PoolId
                   && Bezeichnung == other.Bezeichnung
                   && SchwellWert1 == other.SchwellWert1
                   && SchwellWert2 == other.SchwellWert2
                   && SchwellWert3 == other.SchwellWert3
                   && SchwellwertFarbe1 == other.SchwellwertFarbe1
                   && SchwellwertFarbe2 == other.SchwellwertFarbe2
                   && SchwellwertFarbe3 == other.SchwellwertFarbe3
                   && AnzahlPakete == other.AnzahlPakete
                   && AnzahlPaketeZugewiesen == other.AnzahlPaketeZugewiesen
                   && EqualityComparer<List<Abteilung>>.Default.Equals(Dienststellen, other.Dienststellen);
        }

        /// <summary>
        /// A null argument or an object of another type falls through to the typed overload and
        /// yields false.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as ScheinePool);

        public override int GetHashCode()
        {
            // HashCode is used because there are eleven fields, more than HashCode.Combine accepts
            // in one call. Dienststellen contributes its list reference, which matches the
            // reference comparison in Equals.
            HashCode hash = new();
            hash.Add(PoolId);
            hash.Add(Bezeichnung);
            hash.Add(SchwellWert1);
            hash.Add(SchwellWert2);
            hash.Add(SchwellWert3);
            hash.Add(SchwellwertFarbe1);
            hash.Add(SchwellwertFarbe2);
            hash.Add(SchwellwertFarbe3);
            hash.Add(Dienststellen);
            hash.Add(AnzahlPakete);
            hash.Add(AnzahlPaketeZugewiesen);
            return hash.ToHashCode();
        }

        #endregion IEquatable

        #region ICloner

        /// <summary>
        /// Dienststellen gets a new list with cloned departments, so changes to the clone's
        /// departments never reach the source. A null list stays null. The remaining fields are
        /// values or strings.
        /// </summary>
        public ScheinePool DeepClone()
        {
            return new ScheinePool()
                   {
                       PoolId = PoolId,
                       Bezeichnung = Bezeichnung,
                       SchwellWert1 = SchwellWert1,
                       SchwellWert2 = SchwellWert2,
                       SchwellWert3 = SchwellWert3,
                       SchwellwertFarbe1 = SchwellwertFarbe1,
                       SchwellwertFarbe2 = SchwellwertFarbe2,
                       SchwellwertFarbe3 = SchwellwertFarbe3,
                       Dienststellen = Dienststellen?.Select((Abteilung d) => d.DeepClone()).ToList(),
                       AnzahlPakete = AnzahlPakete,
                       AnzahlPaketeZugewiesen = AnzahlPaketeZugewiesen,
                   };
        }

        #endregion ICloner
    }
}
