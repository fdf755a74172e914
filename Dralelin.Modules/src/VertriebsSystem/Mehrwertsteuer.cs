using Dralelin.Modules.Tarif;

using MessagePack;
using Briraria;
using Version = Dralelin.Modules.Tarif.Version;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Mehrwertsteuer Container
/// </summary>
[MessagePackObject]
public sealed class Mehrwertsteuer : CodeLongTextEntity<int>, IEquatable<Mehrwertsteuer>, ICloner<Mehrwertsteuer>
{
    /// <summary>
    /// Tarif version
    /// </summary>
    [Key(100)]
    public Version? Version { get; set; }

    /// <summary>
    /// Prozent
    /// </summary>
    [Key(101)]
    public decimal Prozent { get; set; }

    /// <summary>
    /// Kurzbezeichnung - e.g. 0,19 for 19%
    /// </summary>
    [Key(102)]
    public string? KurzBezeichnung { get; set; }

    /// <summary>
    /// Steuer-Code des Steuertyp
    /// </summary>
    [Key(103)]
    public string? SteuerCode { get; set; }

    /// <summary>
    /// Deep clone - V2
    /// </summary>
    /// <returns>Deep clone - V2</returns>
    public Mehrwertsteuer DeepClone() => new()
    {
        Version = Version?.DeepClone(),
        Code = Code,
        Description = Description,
        KurzBezeichnung = KurzBezeichnung,
        SteuerCode = SteuerCode,
        Prozent = Prozent,
    };

    /// <inheritdoc />
    public override bool Equals(object? obj) => Equals(obj as Mehrwertsteuer);

    /// <inheritdoc />
    public bool Equals(Mehrwertsteuer? other) => other != null && Version == other.Version && Code == other.Code && Prozent == other.Prozent && KurzBezeichnung == other.KurzBezeichnung && SteuerCode == other.SteuerCode;

    /// <inheritdoc />
    public override int GetHashCode() => (((((((((unchecked((2086550150 * -1521134295) + base.GetHashCode()) * -1521134295) + Version?.GetHashCode()) ?? 0) * -1521134295) + Prozent.GetHashCode()) * -1521134295) + SteuerCode?.GetHashCode(StringComparison.Ordinal)) ?? 0) * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(KurzBezeichnung);

    /// <summary>
    /// Equals
    /// </summary>
    /// <param name="mehrwertsteuer1">First Mehrwertsteuer</param>
    /// <param name="mehrwertsteuer2">Second Mehrwertsteuer</param>
    /// <returns>true, if objects are equal, else false</returns>
    public static bool operator ==(Mehrwertsteuer? mehrwertsteuer1, Mehrwertsteuer? mehrwertsteuer2) => EqualityComparer<Mehrwertsteuer>.Default.Equals(mehrwertsteuer1, mehrwertsteuer2);

    /// <summary>
    /// Not equals
    /// </summary>
    /// <param name="mehrwertsteuer1">First Mehrwertsteuer</param>
    /// <param name="mehrwertsteuer2">Second Mehrwertsteuer</param>
    /// <returns>true, if objects are not equal, else false</returns>
    public static bool operator !=(Mehrwertsteuer? mehrwertsteuer1, Mehrwertsteuer? mehrwertsteuer2) => !(mehrwertsteuer1 == mehrwertsteuer2);
}
