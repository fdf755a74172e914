/*
 * Holds one order with its type, status, planned duration and distance, group and trip sequences.
 * HasEqualId gives it an identity of Id plus MandantId. Equals and the == operators compare most
 * fields by value. DeepClone copies every property and clones the nested objects, so a copy can be
 * edited without touching the source.
 */
using Dralelin.Modules.DatenBroadcaster;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.Perdis;

public sealed class Auftrag : IDatenBroadcasterEntity, IEquatable<Auftrag>, Briraria.ICloner<Auftrag> {
    public Guid Id { get; set; }

    public int DienstId { get; set; }

    public int? Auftragspaket { get; set; }

    public Guid? NeuerAuftragId { get; set; }

    public int MandantId { get; set; }

    public DateTime Bezugstag { get; set; }

    public string Beschreibung { get; set; }

    public AuftragsArt Art { get; set; }

    public AuftragsStatus Status { get; set; }

    public Dauer GeplanteDauer { get; set; }

    public Strecke GeplanteStrecke { get; set; }

    public int? Prioritaet { get; set; }

    public string GruppenNummer { get; set; }

    public AuftragsGruppe AuftragsGruppe { get; set; }

    public string Umlauf { get; set; }

    public string Linie { get; set; }

    public string Kurs { get; set; }

    public List<Fahrtfolge> Fahrtfolgen { get; set; }

    public RemosDatenQuelle Quelle { get; set; }

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    /// <summary>
    /// Strings and scalar values are copied as they are. Art, GeplanteDauer, GeplanteStrecke,
    /// AuftragsGruppe and each Fahrtfolge are cloned. A null list or a null entry stays null.
    /// </summary>
    public Auftrag DeepClone() {
        return new Auftrag {
            Id = Id,
            DienstId = DienstId,
            Auftragspaket = Auftragspaket,
            NeuerAuftragId = NeuerAuftragId,
            MandantId = MandantId,
            Bezugstag = Bezugstag,
            Beschreibung = Beschreibung,
            Umlauf = Umlauf,
            Linie = Linie,
            Kurs = Kurs,
            Art = Art?.DeepClone(),
            Status = Status,
            GeplanteDauer = GeplanteDauer?.DeepClone(),
            GeplanteStrecke = GeplanteStrecke?.DeepClone(),
            Prioritaet = Prioritaet,
            GruppenNummer = GruppenNummer,
            AuftragsGruppe = AuftragsGruppe?.DeepClone(),
            Fahrtfolgen = Fahrtfolgen?.Select(fahrtfolge => fahrtfolge?.DeepClone())
                .ToList(),
            Quelle = Quelle,
            SynchronizationsZeitpunkt = SynchronizationsZeitpunkt
        };
    }

    /// <summary>
    /// Only Id and MandantId count here, so an edited copy still matches its source. Passing
    /// another entity type throws InvalidCastException, and passing null throws
    /// NullReferenceException.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity) => Id == ((Auftrag)entity).Id && MandantId == ((Auftrag)entity).MandantId;

    /// <summary>
    /// DienstId, Auftragspaket, NeuerAuftragId and Bezugstag are not compared, so orders that
    /// differ only in those fields are equal. For the lists, equal counts plus every element found
    /// in the other list gives true; two null lists also match. For example, [a, a, b] and [a, b,
    /// b] compare equal.
    /// </summary>
    public bool Equals(Auftrag? other) {
        if (other != null && 
            Id == other.Id && 
            MandantId == other.MandantId && 
            Beschreibung == other.Beschreibung && 
            Umlauf == other.Umlauf && 
            Linie == other.Linie && 
            Kurs == other.Kurs &&
            (Art == other.Art && 
            Status == other.Status &&
            GeplanteDauer == other.GeplanteDauer && 
            GeplanteStrecke == other.GeplanteStrecke) &&
            Prioritaet == other.Prioritaet &&
            GruppenNummer == other.GruppenNummer &&
            AuftragsGruppe == other.AuftragsGruppe &&
            (Fahrtfolgen?.Count == other.Fahrtfolgen?.Count && 
            (Fahrtfolgen?.All(other.Fahrtfolgen.Contains) ?? Fahrtfolgen is null == other.Fahrtfolgen is null)) &&
            Quelle == other.Quelle && 
            SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt)
            return true;

        return false;
    }

    public override bool Equals(object obj) {
        return Equals(obj as Auftrag);
    }

    /// <summary>
    /// Each compared field is folded in with int multiplication, which wraps on overflow unless
    /// checked arithmetic is on. Fields that Equals ignores are left out, so equal instances get
    /// equal hashes.
    /// </summary>
    public override int GetHashCode() {
        int hashCode = -816779182;
        hashCode = hashCode * -1521134295 + Id.GetHashCode();
        hashCode = hashCode * -1521134295 + MandantId.GetHashCode();
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Beschreibung);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Umlauf);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Linie);
        hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Kurs);
        hashCode = hashCode * -1521134295 + Art?.GetHashCode() ?? 0;
        hashCode = hashCode * -1521134295 + Status.GetHashCode();
        hashCode = hashCode * -1521134295 + GeplanteDauer?.GetHashCode() ?? 0;
        hashCode = hashCode * -1521134295 + GeplanteStrecke?.GetHashCode() ?? 0;
        hashCode = hashCode * -1521134295 + Prioritaet?.GetHashCode() ?? 0;
        hashCode = hashCode * -1521134295 + GruppenNummer?.GetHashCode(StringComparison.Ordinal) ?? 0;
        hashCode = hashCode * -1521134295 + AuftragsGruppe?.GetHashCode() ?? 0;
        hashCode = hashCode * -1521134295 + Quelle.GetHashCode();
        hashCode = hashCode * -1521134295 + SynchronizationsZeitpunkt.GetHashCode();
        // Only the number of entries is mixed in, as Equals ignores their order and repetitions.
        hashCode = hashCode * -1521134295 + (Fahrtfolgen?.Count ?? 0);
        return hashCode;
    }

    /// <summary>
    /// EqualityComparer handles nulls first: two nulls are equal and a single null is not.
    /// Otherwise it calls Equals(Auftrag), so the null check inside Equals does not recurse.
    /// </summary>
    public static bool operator ==(Auftrag? auftrag1, Auftrag? auftrag2) {
        return EqualityComparer<Auftrag>.Default.Equals(auftrag1, auftrag2);
    }

    public static bool operator !=(Auftrag? auftrag1, Auftrag? auftrag2) {
        return !(auftrag1 == auftrag2);
    }

    /// <summary>
    /// Requires Art to be set; otherwise this throws NullReferenceException.
    /// </summary>
    public override string ToString() {
        return Art.Beschreibung;
    }
}
