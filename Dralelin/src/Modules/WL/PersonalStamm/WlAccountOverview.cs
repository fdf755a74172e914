#nullable enable
using System;
using System.Collections.Generic;
using Dralelin.Modules.AccessControl;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.WL.PersonalStamm;

/// <summary>
/// Auszug aus Account für Stammdatenparameteransichten.
/// </summary>
[MessagePackObject(true)]
public sealed class WlAccountOverview : IEquatable<WlAccountOverview>, ICloner<WlAccountOverview>
{
    /// <summary>
    /// Id aus AccountDetailed.
    /// </summary>
    public required int AccountId { get; set; }

    /// <summary>
    /// Gibt den Vor- und Nachnamen an.
    /// </summary>
    public string? FullName { get; set; }

    /// <summary>
    /// Gibt den Vornamen an.
    /// </summary>
    public string? Vorname { get; set; }

    /// <summary>
    /// Gibt den Nachnamen an.
    /// </summary>
    public string? Nachname { get; set; }
    
    /// <summary>
    /// Zugeordnete Abteilung.
    /// </summary>
    public required Abteilung Abteilung { get; set; }

    /// <summary>
    /// Entspricht Account.ExterneReferenzNummer.
    /// </summary>
    public string? DebitorNummer { get; set; }

    /// <summary>
    /// Erstellt eine Instanz von WlAccountOverview aus einem angegebenan Account.
    /// </summary>
    public static WlAccountOverview FromAccount(Account account)
        => new()
        {
            AccountId = account.Id,
            FullName = account.FullName,
            Abteilung = account.Abteilung.DeepClone(),
            DebitorNummer = account.ExterneReferenzNummer,
            Nachname = account.Nachname,
            Vorname = account.Vorname
        };

    /// <summary>
    /// Erstellt einen tiefen Klone der Instanz.
    /// </summary>
    public WlAccountOverview DeepClone()
        => new()
        {
            AccountId = AccountId,
            FullName = FullName,
            Abteilung = Abteilung.DeepClone(),
            DebitorNummer = DebitorNummer,
            Vorname = Vorname,
            Nachname = Nachname
        };

    /// <inheritdoc />
    public bool Equals(WlAccountOverview? other)
        => other is not null
           && AccountId == other.AccountId
           && Abteilung.Equals(other.Abteilung)
           && string.Equals(FullName, other.FullName, StringComparison.OrdinalIgnoreCase)
           && string.Equals(DebitorNummer, other.DebitorNummer, StringComparison.OrdinalIgnoreCase);

    /// <inheritdoc />
    public override bool Equals(object? obj) => Equals(obj as WlAccountOverview);

    /// <inheritdoc />
    public override int GetHashCode()
        => HashCode.Combine(
            AccountId,
            Abteilung,
            FullName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(FullName),
            DebitorNummer == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(DebitorNummer));

    /// <summary>
    /// Opererator ==.
    /// </summary>
    public static bool operator ==(WlAccountOverview? left, WlAccountOverview? right)
        => EqualityComparer<WlAccountOverview>.Default.Equals(left, right);

    /// <summary>
    /// Opererator !=.
    /// </summary>
    public static bool operator !=(WlAccountOverview? left, WlAccountOverview? right) => !(left == right);
    
    /// <inheritdoc />
    public override string ToString()
    {
        // Abteilung is required and is dereferenced without a null check, so an instance built
        // without it throws here instead of printing.
        return $"{AccountId} {FullName} {Abteilung.FullName}";
    }
}
