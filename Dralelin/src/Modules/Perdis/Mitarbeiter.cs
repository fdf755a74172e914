/*
 * Holds an employee's state for one reference day (identity, alias, qualifications, account,
 * location, absence and shift times) and gives it value semantics for the broadcaster. DeepClone
 * copies nested objects that have a DeepClone through it. Equals compares every property except
 * Haltestelle, and reads AliasName only through its Bezeichnung text. HasEqualId matches on
 * PersonalNummer and MandantId alone, so two snapshots can share an id yet differ in value.
 * GetHashCode folds in a subset of the fields that Equals checks, so equal objects always get
 * equal hashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Infrastructure.DataObjects;
using Dralelin.Modules.AccessControl;
using Dralelin.Modules.DatenBroadcaster;
using Dralelin.Modules.Stammdaten;
using Briraria;

namespace Dralelin.Modules.Perdis;

public sealed class Mitarbeiter : IDatenBroadcasterEntity, IEquatable<Mitarbeiter>, ICloner<Mitarbeiter>
{
    public int PersonalNummer { get; set; }

    /// <summary>
    /// Null whenever AliasName is null. Equality, hashing and ToString all use this text instead of
    /// the AliasName object.
    /// </summary>
    public string Alias => AliasName?.Bezeichnung;

    public AliasName AliasName { get; set; }

    public int MandantId { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public List<Qualifikation> Qualifikationen { get; set; }

    public Account BenutzerAccount { get; set; }

    public GpsKoordinate? Standort { get; set; }

    public Haltestelle Haltestelle { get; set; }

    public DateTime? StandortSychronizationsZeitpunkt { get; set; }

    public bool Abwesend { get; set; }

    public DateTime Bezugstag { get; set; }

    public DateTime? SchichtStart { get; set; }

    public DateTime? SchichtEnde { get; set; }

    public DateTime? SynchronizationsZeitpunkt { get; set; }

    #region ICloner

    /// <summary>
    /// Qualifikationen is rebuilt as a new list with each entry cloned. A null entry stays null,
    /// and a null list stays null. Strings and the other non-object values are assigned as they
    /// are.
    /// </summary>
    public Mitarbeiter DeepClone() => new Mitarbeiter
    {
        PersonalNummer = PersonalNummer,
        AliasName = AliasName?.DeepClone(),
        MandantId = MandantId,
        Vorname = Vorname,
        Nachname = Nachname,
        Qualifikationen = Qualifikationen?.Select(qualifikation => qualifikation?.DeepClone()).ToList(),
        BenutzerAccount = BenutzerAccount?.DeepClone(),
        Standort = Standort,
        Haltestelle = Haltestelle?.DeepClone(),
        StandortSychronizationsZeitpunkt = StandortSychronizationsZeitpunkt,
        Abwesend = Abwesend,
        Bezugstag = Bezugstag,
        SchichtStart = SchichtStart,
        SchichtEnde = SchichtEnde,
        SynchronizationsZeitpunkt = SynchronizationsZeitpunkt
    };

    #endregion ICloner

    #region IEquatable

    /// <summary>
    /// Qualifikationen match when both are the same reference (including both null) or both are
    /// non-null with equal entries in the same order. One null list and one empty list do not
    /// match. BenutzerAccount and Standort are compared with their == operators.
    /// </summary>
    public bool Equals(Mitarbeiter other) => other != null
                                             && PersonalNummer == other.PersonalNummer
                                             && MandantId == other.MandantId
                                             && string.Equals(Alias, other.Alias, StringComparison.Ordinal)
                                             && string.Equals(Vorname, other.Vorname, StringComparison.Ordinal)
                                             && string.Equals(Nachname, other.Nachname, StringComparison.Ordinal)
                                             && (Qualifikationen == other.Qualifikationen
                                                 || (Qualifikationen != null && other.Qualifikationen != null
                                                     && Qualifikationen.SequenceEqual(other.Qualifikationen)))
                                             && BenutzerAccount == other.BenutzerAccount
                                             && Standort == other.Standort
                                             && StandortSychronizationsZeitpunkt == other.StandortSychronizationsZeitpunkt
                                             && Abwesend == other.Abwesend
                                             && Bezugstag == other.Bezugstag
                                             && SchichtStart == other.SchichtStart
                                             && SchichtEnde == other.SchichtEnde
                                             && SynchronizationsZeitpunkt == other.SynchronizationsZeitpunkt;

    /// <summary>
    /// entity must be a Mitarbeiter. Any other type makes the cast throw InvalidCastException, and
    /// a null entity throws NullReferenceException when its PersonalNummer is read.
    /// </summary>
    public bool HasEqualId(IDatenBroadcasterEntity entity) => PersonalNummer == ((Mitarbeiter)entity).PersonalNummer
                                                              && MandantId == ((Mitarbeiter)entity).MandantId;

    public override bool Equals(object obj) => Equals(obj as Mitarbeiter);

    public override int GetHashCode()
    {
        // Overflow in the multiply-add chain wraps around instead of throwing.
        unchecked
        {
            int hashCode = -816779182;

            hashCode *= -1521134295;
            hashCode += PersonalNummer.GetHashCode();

            hashCode *= -1521134295;
            hashCode += MandantId.GetHashCode();

            hashCode *= -1521134295;
            hashCode += EqualityComparer<string>.Default.GetHashCode(Alias);

            hashCode *= -1521134295;
            hashCode += EqualityComparer<string>.Default.GetHashCode(Vorname);

            hashCode *= -1521134295;
            hashCode += EqualityComparer<string>.Default.GetHashCode(Nachname);

            hashCode *= -1521134295;
            hashCode += BenutzerAccount?.GetHashCode() ?? 0;

            hashCode *= -1521134295;
            hashCode += Standort?.GetHashCode() ?? 0;

            hashCode *= -1521134295;
            hashCode += StandortSychronizationsZeitpunkt?.GetHashCode() ?? 0;

            hashCode *= -1521134295;
            hashCode += Bezugstag.GetHashCode();

            hashCode *= -1521134295;
            hashCode += SchichtStart.GetHashCode();

            hashCode *= -1521134295;
            hashCode += SchichtEnde.GetHashCode();

            hashCode *= -1521134295;
            hashCode += SynchronizationsZeitpunkt.GetHashCode();

            // Entries are folded in list order, which matches the order-sensitive SequenceEqual in
            // Equals. A null or empty list adds nothing, so both give the same hash even though
            // Equals tells them apart.
            Qualifikationen?.ForEach(qualifikation =>
            {
                hashCode *= -1521134295;
                hashCode += qualifikation?.GetHashCode() ?? 0;
            });

            return hashCode;
        }
    }

    /// <summary>
    /// EqualityComparer.Default treats two nulls as equal and a single null as unequal before it
    /// calls Equals(Mitarbeiter).
    /// </summary>
    public static bool operator ==(Mitarbeiter mitarbeiter1, Mitarbeiter mitarbeiter2) =>
        EqualityComparer<Mitarbeiter>.Default.Equals(mitarbeiter1, mitarbeiter2);
    public static bool operator !=(Mitarbeiter mitarbeiter1, Mitarbeiter mitarbeiter2) =>
        !(mitarbeiter1 == mitarbeiter2);

    #endregion IEquatable

    /// <summary>
    /// Returns null when AliasName is null.
    /// </summary>
    public override string ToString() => Alias;
}
