/*
 * Discount of a sale product, holding a percent, optional step and group ids, and TransNum, with
 * value equality over all six properties.
 */
namespace Dralelin.Modules.VertriebsSystem.Verkauf;

public sealed class VertriebsVerkaufProduktRabatt : IEquatable<VertriebsVerkaufProduktRabatt>
{
    public string RabattId { get; set; }
    public string TarifId { get; set; }
    public decimal RabattInProzent { get; set; }
    public int? RabattstufeId { get; set; }
    public int? RabattgruppeId { get; set; }
    public int TransNum { get; set; }
    public override bool Equals(object obj)
        => Equals(obj as VertriebsVerkaufProduktRabatt);
    /// <summary>
    /// RabattInProzent is a decimal compared by value, e.g. 10m equals 10.00m. RabattstufeId and
    /// RabattgruppeId of null differ from 0, so an absent group id never matches group 0.
    /// </summary>
    public bool Equals(VertriebsVerkaufProduktRabatt other)
        => other != null &&
               RabattId == other.RabattId &&
               TarifId == other.TarifId &&
               RabattInProzent == other.RabattInProzent &&
               RabattstufeId == other.RabattstufeId &&
               RabattgruppeId == other.RabattgruppeId &&
               TransNum == other.TransNum;
    /// <summary>
    /// Uses the same six fields as Equals, so equal discounts hash alike.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(RabattId, TarifId, RabattInProzent, RabattstufeId, RabattgruppeId, TransNum);

    public static bool operator ==(VertriebsVerkaufProduktRabatt left, VertriebsVerkaufProduktRabatt right)
        => EqualityComparer<VertriebsVerkaufProduktRabatt>.Default.Equals(left, right);
    public static bool operator !=(VertriebsVerkaufProduktRabatt left, VertriebsVerkaufProduktRabatt right)
        => !(left == right);
}
