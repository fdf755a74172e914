using Briraria;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Durch diese Verknüpfung wird ein Buchungskreis AccountId zugeordnet. Um welchen Buchungskreis im
/// KG es sich handelt, wird durch das Kennzef IsAccountKunde bestimmt. Beim Stornieren des Hauptbuchungskreises wird
/// in diesem Feld null gesetzt.
/// </summary>
[MessagePackObject]
public sealed class KundeAccountVerknuepfung : DbEntity, ICloneable<KundeAccountVerknuepfung>
{
    /// <summary>
    /// Account-Nr. - Nur bei Übertragung, wenn geplant.
    /// </summary>
    [Key(100)]
    public int AccountId { get; set; }

    /// <summary>
    /// Hiermit wird der Buchungskreis markiert, für den der Haupt-Kunden-Eintag gelten soll (es wird die KundenNummer dieses BK übernommen).
    /// </summary>
    [Key(101)]
    public int GeschPartnerId { get; set; }

    [Key(102)]
    public int MandantId { get; set; }

    [Key(103)]
    public int BuchungsKreisId { get; set; }

    /// <summary>
    /// TRUE: Für diesen Eintrag wird auf den jeweiligen Account-Kunden verwiesen.
    /// </summary>
    [Key(104)]
    public bool IsAccountKunde { get; set; }

    /// <summary>
    /// Builds a new key on every access, but KundeKey equality makes separate instances with the
    /// same customer number compare equal.
    /// </summary>
    [IgnoreMember]
    public KundeKey KundeKey => new KundeKey(GeschPartnerId, MandantId, BuchungsKreisId);

    public KundeAccountVerknuepfung()
    {
    }

    /// <summary>
    /// The key's KundenNummer is stored as GeschPartnerId, so KundeKey round-trips through these
    /// three fields.
    /// </summary>
    public KundeAccountVerknuepfung(int accountId, KundeKey kundeKey, bool isAccountKunde = false)
    {
        AccountId = accountId;
        GeschPartnerId = kundeKey.KundenNummer;
        MandantId = kundeKey.MandantId;
        BuchungsKreisId = kundeKey.BuchungsKreisId;
        IsAccountKunde = isAccountKunde;
    }

    /// <summary>
    /// Copies only the key-100 to key-104 fields; any DbEntity state such as RV or DbOperation is
    /// not copied, unlike Abteilung.Clone.
    /// </summary>
    public KundeAccountVerknuepfung Clone()
    {
        return new KundeAccountVerknuepfung
        {
            AccountId = AccountId,
            GeschPartnerId = GeschPartnerId,
            MandantId = MandantId,
            BuchungsKreisId = BuchungsKreisId,
            IsAccountKunde = IsAccountKunde,
        };
    }

    object System.ICloneable.Clone()
    {
        return Clone();
    }
}
