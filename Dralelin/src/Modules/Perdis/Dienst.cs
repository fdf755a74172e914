using System;
using System.Collections.Generic;
using System.Linq;

using Dralelin.Modules.DatenBroadcaster;

using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Shift with staff, qualifications and orders; identity for broadcasting is Id, MandantId and
    /// Bezugstag.
    /// </summary>
    public sealed class Dienst : IDatenBroadcasterEntity, IEquatable<Dienst>, ICloner<Dienst>
    {
        public int Id { get; set; }

        public int MandantId { get; set; }

        /// <summary>
        /// Die Dienstnummer aus Perdis
        /// Kann der Dispo z.B. im Dialog anzeigen um daraufhin in Perdis einen Dienst rauszusuchen
        /// </summary>
        public string Name { get; set; }

        public Mitarbeiter Mitarbeiter { get; set; }

        /// <summary>
        /// Fahrer-, Beifahren-, Schein-, Abrufbereit-, Sicherheitsbegleiter-Dienst usw.
        /// </summary>
        public DienstArt DienstArt { get; set; }

        public DienstStatus DienstStatus { get; set; }

        /// <summary>
        /// Qualifikationen z.B. PflichtScheinInhaber (SB)
        /// </summary>
        public List<Qualifikation> ErforderlicheQualifikationen { get; set; }

        public string Kostenstelle { get; set; }

        public List<Auftrag> Auftraege { get; set; }

        /// <summary>
        /// @GEB, Geplanter Einsatzbeginn(Bezugsdatum fachlich)
        /// </summary>
        public DateTime Bezugstag { get; set; }

        /// <summary>
        /// DienstVersion ist diejenige, welche noch Aufträge trägt
        /// Gewissermaßen ein temporäres Feld, das der Dispo braucht, um seine Intention auszudrücken
        /// </summary>
        public int? NeuerDienstId { get; set; }

        public DateTime? SynchronizationsZeitpunkt { get; set; }

        public Dauer TatsaechlicheDauer { get; set; }

        public bool WirdZugewiesen { get; set; }
        public bool WirdBeendet { get; set; }
        public bool IsExported { get; set; }
        public string? Bemerkung { get; set; }

        /// <summary>
        /// The cast throws if the entity is not a Dienst.
        /// </summary>
        public bool HasEqualId(IDatenBroadcasterEntity entity)
        {
            return Id == ((Dienst) entity).Id &&
                   MandantId == ((Dienst) entity).MandantId &&
                   Bezugstag == ((Dienst) entity).Bezugstag;
        }

        /// <summary>
        /// NeuerDienstId and WirdZugewiesen are not copied, so the clone has null and false there.
        /// </summary>
        public Dienst DeepClone()
        {
            var dienst = new Dienst { Id = Id, MandantId = MandantId, Name = Name };
            dienst.Mitarbeiter = this.Mitarbeiter?.DeepClone();
            dienst.DienstArt = this.DienstArt?.DeepClone();
            dienst.DienstStatus = this.DienstStatus;
            dienst.ErforderlicheQualifikationen =
                ErforderlicheQualifikationen?.Select(qualifikation => qualifikation.DeepClone()).ToList();
            dienst.Kostenstelle = Kostenstelle;
            dienst.Auftraege = Auftraege?.Select(auftrag => auftrag?.DeepClone()).ToList();
            dienst.Bezugstag = Bezugstag;
            dienst.TatsaechlicheDauer = TatsaechlicheDauer?.DeepClone();
            dienst.WirdBeendet = WirdBeendet;
            dienst.IsExported = IsExported;
            dienst.SynchronizationsZeitpunkt = SynchronizationsZeitpunkt;
            dienst.Bemerkung = Bemerkung;
            return dienst;
        }

        public bool Equals(Dienst? other)
        {
            // Auftraege are compared as equal count plus containment, ignoring order; with
            // duplicates, [a,a,b] and [a,b,b] count as equal. Qualifications are compared the same
            // way; a null list equals only a null list.
            // DienstStatus, NeuerDienstId, WirdZugewiesen, Bemerkung and SynchronizationsZeitpunkt
            // are not compared.
            return other is not null && Id == other.Id && MandantId == other.MandantId &&
                   EqualityComparer<string>.Default.Equals(Name, other.Name) &&
                   EqualityComparer<string>.Default.Equals(Kostenstelle, other.Kostenstelle) &&
                   Mitarbeiter == other.Mitarbeiter && DienstArt == other.DienstArt &&
                   Auftraege?.Count == other.Auftraege?.Count &&
                   (Auftraege?.All(other.Auftraege.Contains) ?? Auftraege == other.Auftraege) &&
                   (ErforderlicheQualifikationen != null && other.ErforderlicheQualifikationen != null
                       ? ErforderlicheQualifikationen.Count == other.ErforderlicheQualifikationen.Count &&
                         ErforderlicheQualifikationen.All(other.ErforderlicheQualifikationen.Contains)
                       : ErforderlicheQualifikationen == other.ErforderlicheQualifikationen) &&
                   Bezugstag == other.Bezugstag &&
                   TatsaechlicheDauer == other.TatsaechlicheDauer &&
                   WirdBeendet == other.WirdBeendet &&
                   IsExported == other.IsExported;
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as Dienst);
        }

        /// <summary>
        /// List elements are not folded in, since Equals compares lists without order or counts;
        /// only the number of Auftraege is hashed. SynchronizationsZeitpunkt is not hashed, as
        /// Equals ignores it.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -816779182;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Kostenstelle);
            // As elsewhere, ?? covers the whole sum, so a null Mitarbeiter, DienstArt or
            // TatsaechlicheDauer replaces the running hash with 0.
            hashCode = hashCode * -1521134295 + Mitarbeiter?.GetHashCode() ?? 0;
            hashCode = hashCode * -1521134295 + DienstArt?.GetHashCode() ?? 0;
            hashCode = hashCode * -1521134295 + Bezugstag.GetHashCode();
            hashCode = hashCode * -1521134295 + WirdBeendet.GetHashCode();
            hashCode = hashCode * -1521134295 + IsExported.GetHashCode();
            hashCode = hashCode * -1521134295 + TatsaechlicheDauer?.GetHashCode() ?? 0;
            hashCode = hashCode * -1521134295 + (Auftraege?.Count).GetHashCode();
            return hashCode;
        }

        public static bool operator ==(Dienst? dienst1, Dienst? dienst2)
        {
            return EqualityComparer<Dienst>.Default.Equals(dienst1, dienst2);
        }

        public static bool operator !=(Dienst? dienst1, Dienst? dienst2)
        {
            return !(dienst1 == dienst2);
        }

        public override string ToString()
        {
            // Orders with no planned time sort last as DateTime.MaxValue; the values printed are
            // the orders themselves, not their times.
            return
                $"Dienst-Id:{Id} NeuerDienstId{NeuerDienstId} Name:{Name} Mitarbeiter{Mitarbeiter?.PersonalNummer} StartZeit:{Auftraege?.OrderBy(auftrag => auftrag.GeplanteDauer?.StartZeit ?? DateTime.MaxValue).FirstOrDefault()} EndeZeit:{Auftraege?.OrderBy(auftrag => auftrag.GeplanteDauer?.EndeZeit ?? DateTime.MaxValue).LastOrDefault()}";
        }
    }
}
