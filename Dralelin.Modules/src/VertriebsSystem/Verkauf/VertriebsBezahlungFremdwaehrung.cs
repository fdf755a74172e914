/*
 * Foreign-currency part of a payment, holding currency id, rate and amount in cents, with value
 * equality over all six properties.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsBezahlungFremdwaehrung : IEquatable<VertriebsBezahlungFremdwaehrung>
{
    public string FremdwaehrungId { get; set; }
    public string BezahlungId { get; set; }
    public int WaehrungId { get; set; }
    public decimal Kurs { get; set; }
    public int BetragInCent { get; set; }
    public int TransNum { get; set; }

    public override bool Equals(object obj) => Equals(obj as VertriebsBezahlungFremdwaehrung);
    /// <summary>
    /// Kurs is a decimal compared by value, so 1.5m equals 1.50m and both hash alike. BetragInCent
    /// is a whole number of cents, e.g. 1250 for 12.50.
    /// </summary>
    public bool Equals(VertriebsBezahlungFremdwaehrung other)
        => other != null &&
               FremdwaehrungId == other.FremdwaehrungId &&
               BezahlungId == other.BezahlungId &&
               WaehrungId == other.WaehrungId &&
               Kurs == other.Kurs &&
               BetragInCent == other.BetragInCent &&
               TransNum == other.TransNum;
    /// <summary>
    /// Combines the same six fields as Equals.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(FremdwaehrungId, BezahlungId, WaehrungId, Kurs, BetragInCent, TransNum);

    public static bool operator ==(VertriebsBezahlungFremdwaehrung left, VertriebsBezahlungFremdwaehrung right)
        => EqualityComparer<VertriebsBezahlungFremdwaehrung>.Default.Equals(left, right);
    public static bool operator !=(VertriebsBezahlungFremdwaehrung left, VertriebsBezahlungFremdwaehrung right)
        => !(left == right);
}
