/*
 * Reference entry serialized with MessagePack, holding desk flags plus a product and process id
 * for writing off open claims; IsVisible combines the two desk flags with the caller's
 * permissions.
 */
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

[MessagePackObject]
public sealed class EbeAbschlussGrund : StringCodeLongTextEntity
{
    [Key(100)]
    public bool SofortAnonymisieren { get; set; }
    [Key(101)]
    public bool ErlaubtInKundenCenter { get; set; }
    [Key(102)]
    public bool ErlaubtInBackOffice { get; set; }
    [Key(103)]
    public Produkt OffeneForderungAusbuchungsProdukt { get; set; }
    [Key(104)]
    public string OffeneForderungAusbuchungsVorgangId { get; set; }

    /// <summary>
    /// Returns true when a held permission meets its own flag. For example, KundenCenter permission
    /// with ErlaubtInKundenCenter false, but BackOffice permission with ErlaubtInBackOffice true,
    /// gives true. Holding no permission always gives false.
    /// </summary>
    public bool IsVisible(bool hasKundenCenterPermission, bool hasBackOfficePermission)
    {
        if (hasKundenCenterPermission && ErlaubtInKundenCenter)
        {
            return true;
        }

        if (hasBackOfficePermission && ErlaubtInBackOffice)
        {
            return true;
        }

        return false;
    }
}
