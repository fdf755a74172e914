/*
 * Payment record with value equality. Two instances are equal when all six properties match, with
 * the foreign-currency and subscription parts compared through their own Equals. GetHashCode
 * combines the same six values, so equal payments hash alike.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public class VertriebsBezahlung : IEquatable<VertriebsBezahlung>
{
    public string BezahlungId { get; set; }
    public int BetragInCent { get; set; }
    public ZahlWeg ZahlWeg { get; set; }
    public int TransNum { get; set; }
    public VertriebsBezahlungFremdwaehrung Fremdwaehrung { get; set; }
    public VertriebsBezahlungAboKunde AboKunde { get; set; }

    public override bool Equals(object obj) => Equals(obj as VertriebsBezahlung);
    public bool Equals(VertriebsBezahlung other)
        => other != null &&
               BezahlungId == other.BezahlungId &&
               BetragInCent == other.BetragInCent &&
               TransNum == other.TransNum &&
               EqualityComparer<ZahlWeg>.Default.Equals(ZahlWeg, other.ZahlWeg) &&
               EqualityComparer<VertriebsBezahlungFremdwaehrung>.Default.Equals(Fremdwaehrung, other.Fremdwaehrung) &&
               EqualityComparer<VertriebsBezahlungAboKunde>.Default.Equals(AboKunde, other.AboKunde);
    /// <summary>
    /// HashCode is seeded per process, so these hashes must not be stored or compared across runs.
    /// Every property is settable, so an instance must not change while it is a key in a set or
    /// dictionary.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(BezahlungId, BetragInCent, ZahlWeg, TransNum, Fremdwaehrung, AboKunde);

    public static bool operator ==(VertriebsBezahlung left, VertriebsBezahlung right)
        => EqualityComparer<VertriebsBezahlung>.Default.Equals(left, right);
    public static bool operator !=(VertriebsBezahlung left, VertriebsBezahlung right)
        => !(left == right);
}
