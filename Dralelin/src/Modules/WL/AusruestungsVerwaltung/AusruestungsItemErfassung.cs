using System;
using System.Text.Json.Serialization;
using Dralelin.Modules.WL;
using Dralelin.Modules.WL.Dienstplan;
using Briraria;
using MessagePack;

namespace Dralelin.Modules.WL.AusruestungsVerwaltung;

#nullable disable

/// <summary>
/// Stellt Informationen zum ausgeteilten Ausrüstungsitem dar.
/// </summary>
[MessagePackObject(true)]
public sealed class AusruestungsItemErfassung : ICloner<AusruestungsItemErfassung>, IEquatable<AusruestungsItemErfassung>
{
    /// <summary>
    /// ItemErfassungId.
    /// </summary>
    public required Guid ItemErfassungId { get; set; }

    /// <summary>
    /// DienstKey
    /// </summary>
    public required DienstKey DienstKey { get; set; }

    /// <summary>
    /// Id des ausgeteilten Items in WL.
    /// </summary>
    public required int AusruestungsItemId { get; set; }

    /// <summary>
    /// Ausrüstungsitem.
    /// </summary>
    public AusruestungsItem AusruestungsItem { get; set; }

    /// <summary>
    /// Zeitstempel von der Erfassung des Items
    /// </summary>
    public required DateTime ErfassungZeitpunkt { get; set; }

    /// <summary>
    /// Zeitstempel vom Rückgabebuchen des Items
    /// </summary>
    public DateTime? RueckgabeZeitpunkt { get; set; }

    /// <summary>
    /// Seriennummer der Ausrüstung
    /// </summary>
    public required string SerialNumber { get; set; }

    /// <summary>
    /// Macht tiefe Kopie vom Objekt.
    /// </summary>
    /// <returns></returns>
    public AusruestungsItemErfassung DeepClone()
        => new()
        {
            ItemErfassungId = ItemErfassungId,
            DienstKey = DienstKey.DeepClone(),
            AusruestungsItemId = AusruestungsItemId,
            AusruestungsItem = AusruestungsItem?.DeepClone(),
            ErfassungZeitpunkt = ErfassungZeitpunkt,
            RueckgabeZeitpunkt = RueckgabeZeitpunkt,
            SerialNumber = SerialNumber
        };

    /// <summary>
    /// Prüft auf Wertgleichheit von AusruestungsItemErfassung-Instanzen.
    /// </summary>
    public bool Equals(AusruestungsItemErfassung other) =>
        // ReSharper disable once PossibleNullReferenceException
        other != null
        && ItemErfassungId == other.ItemErfassungId
        && DienstKey.Equals(other.DienstKey)
        && AusruestungsItemId == other.AusruestungsItemId
        && Equals(AusruestungsItem, other.AusruestungsItem)
        && ErfassungZeitpunkt == other.ErfassungZeitpunkt
        && RueckgabeZeitpunkt == other.RueckgabeZeitpunkt
        && SerialNumber == other.SerialNumber;

    /// <inheritdoc />
    public override bool Equals(object obj) => Equals(obj as AusruestungsItemErfassung);

    /// <inheritdoc />
    public override int GetHashCode()
        => HashCode.Combine(
            ItemErfassungId,
            DienstKey,
            AusruestungsItemId,
            AusruestungsItem,
            ErfassungZeitpunkt,
            RueckgabeZeitpunkt,
            SerialNumber);
}
