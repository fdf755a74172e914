/*
 * Reference entry serialized with MessagePack under keys 100 to 109. It holds a product to book
 * anew and a product for writing off open claims, each with its process id, several behaviour
 * flags, and IsVisible, which decides by desk permissions.
 */
using Briraria.Domain.Annotations;
using MessagePack;

namespace Dralelin.Modules.VertriebsSystem.EBE;

[MessagePackObject]
public sealed class EbeErlassGrund : StringCodeLongTextEntity
{
    /// <summary>
    /// Keys are positions in the MessagePack layout, so changing or reusing a number makes earlier
    /// serialized entries read into the wrong property.
    /// </summary>
    [Key(100)]
    public Produkt NeuZuVerbuchendesProdukt { get; set; }

    [Key(101)]
    public bool ErlaubtInKundenCenter { get; set; }

    [Key(102)]
    public bool ErlaubtInBackOffice { get; set; }

    [Key(103)]
    public bool StrafanzeigeRelevanzAufheben { get; set; }

    [Key(104)]
    public bool AutomatischAbschliessen { get; set; }

    [Key(105)]
    public string NeuZuVerbuchendesProduktVorgangId { get; set; }

    [Key(106)]
    public Produkt OffeneForderungAusbuchungsProdukt { get; set; }
    [Key(107)]
    public string OffeneForderungAusbuchungsVorgangId { get; set; }

    [Key(108)]
    public bool DokumentErzeugen { get; set; }

    [Key(109)]
    public bool ProduktPreisFuerAusbuchung { get; set; }

    /// <summary>
    /// Same rule as EbeAbschlussGrund.IsVisible: true if KundenCenter permission meets
    /// ErlaubtInKundenCenter or BackOffice permission meets ErlaubtInBackOffice, otherwise false.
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
