namespace Dralelin.Modules.VertriebsSystem;

using System;
using System.Collections.Generic;
using Briraria;
using MessagePack;

/// <summary>
/// Equality and hash cover every field, so two types with the same Code but a different Dauer count
/// as different.
/// </summary>
[MessagePackObject]
public sealed class ProduktTyp : CodeLongTextEntity<Int32>, IEquatable<ProduktTyp>, ICloner<ProduktTyp>
{
    /// <summary>
    /// Ruft das technische Typ ab oder legt es fest.
    /// </summary>
    [Key(100)]
    public Value Typ { get; set; }

    /// <summary>
    /// Gibt die Untergrenze für den AbonnementKodeAbMonat an, als Vorgabewert für den Tarifproduktdialog
    /// </summary>
    [Key(101)]
    public Byte AboMonatAb { get; set; }

    /// <summary>
    /// Gibt die Untergrenze für den AbonnementKodeBisMonat an, als Vorgabewert für den Tarifproduktdialog
    /// </summary>
    [Key(102)]
    public Byte AboMonatBis { get; set; }

    /// <summary>
    /// Die Dauer im Minuten/Sekunden (GueltigkeitsDauerMinuten)
    /// </summary>
    [Key(103)]
    public Int32 Dauer { get; set; }

    /// <summary>
    /// Ruft die Annahmenzeit ab, oder legt sie fest
    /// </summary>
    [Key(104)]
    public Int32 Vorverkauf { get; set; }

    /// <summary>
    /// Ferienkalender soll berücksichtigt werden (true, false)
    /// </summary>
    [Key(105)]
    public Boolean FerienkalenderAnwenden { get; set; }

    /// <summary>
    /// Produktarten (Wert ist der KODE aus VTS_PRODUKT)
    /// </summary>
    public enum Value
    {
        /// <summary>
        /// Noch nicht initialisiert
        /// </summary>
        [EnumCodeLongText(null, "")]
        None = -1,
        /// <summary>
        /// Gebühr.
        /// </summary>
        [EnumCodeLongText("G", "Gebühr")]
        Gebuehr = 0,
        /// <summary>
        /// Tageskarte.
        /// </summary>
        [EnumCodeLongText("TK", "Tageskarte")]
        Tageskarte = 1,
        /// <summary>
        /// Wochenkarte.
        /// </summary>
        [EnumCodeLongText("WK", "Wochenkarte")]
        Wochenkarte = 2,
        /// <summary>
        /// Monatskarte.
        /// </summary>
        [EnumCodeLongText("MK", "Monatskarte")]
        Monatskarte = 3,
        /// <summary>
        /// Jahreskarte.
        /// </summary>
        [EnumCodeLongText("JK", "Jahreskarte")]
        Jahreskarte = 4,
        /// <summary>
        /// Saisonkarte.
        /// </summary>
        [EnumCodeLongText("SK", "Saisonkarte")]
        Saisonkarte = 5,
        /// <summary>
        /// Zuschlag.
        /// </summary>
        [EnumCodeLongText("Z", "Zuschlag")]
        Zuschlag = 6,
        /// <summary>
        /// Kärtle.
        /// </summary>
        [EnumCodeLongText("K", "Kärtle")]
        Kaertle = 7,
        /// <summary>
        /// Flottenkarte.
        /// </summary>
        [EnumCodeLongText("FK", "Flottenkarte")]
        Flottenkarte = 8,
        /// <summary>
        /// Veranstaltung.
        /// </summary>
        [EnumCodeLongText("VA", "Veranstaltung")]
        Veranstaltung = 9,
        /// <summary>
        /// Systemprodukt.
        /// </summary>
        [EnumCodeLongText("SP", "Systemprodukt")]
        SystemProdukt = 10,
        /// <summary>
        /// Manuelle Buchung.
        /// </summary>
        [EnumCodeLongText("MB", "Manuelle Buchung")]
        ManuelleBuchung = 11,
        /// <summary>
        /// Manuelle Buchung ABO.
        /// </summary>
        [EnumCodeLongText("MB ABO", "Manuelle Buchung ABO")]
        ManuelleBuchungAbo = 12,
        /// <summary>
        /// Manuelle Buchung EBE.
        /// </summary>
        [EnumCodeLongText("MB EBE", "Manuelle Buchung EBE")]
        ManuelleBuchungEbe = 13,
        /// <summary>
        /// Manuelle Buchung Vertriebsstelle.
        /// </summary>
        [EnumCodeLongText("MB VS", "Manuelle Buchung Vertriebsstelle")]
        ManuelleBuchungVertriebsstelle = 14,
        /// <summary>
        /// Abonnement.
        /// </summary>
        [EnumCodeLongText("ABO", "Abonnement")]
        Abo = 15,
        /// <summary>
        /// Erstattung.
        /// </summary>
        [EnumCodeLongText("ERST", "Erstattung")]
        Erstattung = 16,
        /// <summary>
        /// Gutschein.
        /// </summary>
        [EnumCodeLongText("GS", "Gutschein")]
        Gutschein = 17,
        /// <summary>
        /// Kündigung.
        /// </summary>
        [EnumCodeLongText("KU", "Kündigung")]
        Kuendigung = 18,
    }

    /// <summary>
    /// Erstellt eine neue Objektinstanz, die eine Kopie dieser Instanz ist.
    /// </summary>
    /// <returns>Die neue Kopie.</returns>
    public ProduktTyp DeepClone() =>
        new()
        {
            Code = Code,
            Description = Description,
            Typ = Typ,
            AboMonatAb = AboMonatAb,
            AboMonatBis = AboMonatBis,
            Dauer = Dauer,
            Vorverkauf = Vorverkauf,
            FerienkalenderAnwenden = FerienkalenderAnwenden,
        };

    /// <summary>
    /// Bestimmt, ob dieses Objekt mit dem angegebenen Objekt gleich ist.
    /// </summary>
    /// <param name="obj">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn die angegebenen Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public override Boolean Equals(Object? obj) =>
        Equals(obj as ProduktTyp);

    /// <summary>
    /// Stellt fest, ob dieses Objekt mit einem anderen gleich ist.
    /// </summary>
    /// <param name="other">Das mit diesem Objekt zu vergleichende Objekt.</param>
    /// <returns>
    /// <c>true</c>, Wenn das angegebene Objekt gleich ist, andernfalls <c>false</c>.
    /// </returns>
    public Boolean Equals(ProduktTyp? other) =>
        other != null
        && Code == other.Code
        && Description == other.Description
        && Typ == other.Typ
        && AboMonatAb == other.AboMonatAb
        && AboMonatBis == other.AboMonatBis
        && Dauer == other.Dauer
        && Vorverkauf == other.Vorverkauf
        && FerienkalenderAnwenden == other.FerienkalenderAnwenden;

    /// <summary>
    /// Erstellt den Hashcode für die Produktdetails.
    /// </summary>
    /// <returns><see cref="Int32"/>-Wert für die Produktdetails.</returns>
    public override Int32 GetHashCode()
    {
        // Hand-written multiply-and-add hash; the int arithmetic wraps on overflow in the default
        // unchecked context. Example: after the seed, each step is hash * -1521134295 + fieldHash.
        // Also mixes in base.GetHashCode(), which Equals does not compare, so two objects that are
        // equal here may still give different hashes.
        Int32 hashCode = -536149962;
        hashCode = (hashCode * -1521134295) + base.GetHashCode();
        // Code's GetHashCode is called directly, so this line throws when Code is null, while
        // Description goes through the comparer, which accepts null.
        hashCode = (hashCode * -1521134295) + Code.GetHashCode();
        hashCode = (hashCode * -1521134295)
                   + EqualityComparer<String>.Default.GetHashCode(Description);
        hashCode = (hashCode * -1521134295) + Typ.GetHashCode();
        hashCode = (hashCode * -1521134295) + AboMonatAb.GetHashCode();
        hashCode = (hashCode * -1521134295) + AboMonatBis.GetHashCode();
        hashCode = (hashCode * -1521134295) + Dauer.GetHashCode();
        hashCode = (hashCode * -1521134295) + Vorverkauf.GetHashCode();
        hashCode = (hashCode * -1521134295) + FerienkalenderAnwenden.GetHashCode();
        return hashCode;
    }

    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns>
    /// <c>true</c> wenn die Produkte gleich sind.
    /// </returns>
    public static Boolean operator ==(ProduktTyp? left, ProduktTyp? right) =>
        EqualityComparer<ProduktTyp>.Default.Equals(left, right);

    /// <summary>
    /// Gibt an, ob zwei angegebene Produkte nicht gleich sind.
    /// </summary>
    /// <param name="left">Das erste zu vergleichende Produkt oder null.</param>
    /// <param name="right">Das zweite zu vergleichende Produkt oder null.</param>
    /// <returns><c>true</c> wenn die Produkte nicht gleich sind.
    /// </returns>
    public static Boolean operator !=(ProduktTyp? left, ProduktTyp? right) => !(left == right);
}
