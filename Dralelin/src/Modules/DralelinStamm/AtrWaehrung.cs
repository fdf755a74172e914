/*
 * Currency entity whose base id is WaehrungId, while IdEquals also needs MandantId; Kurses holds
 * its rates and starts null.
 */
using Dralelin.Infrastructure;

namespace Dralelin.Modules.DralelinStamm;

using System.Collections.ObjectModel;
using Briraria.Domain;
using Briraria.Domain.Annotations;
using System.ComponentModel.DataAnnotations;

public sealed class AtrWaehrung : DbEntity<int>, IHasOverviewIdComparable<AtrWaehrungOverview>
{
    /// <summary>
    /// Only WaehrungId is returned, so rows of different Mandanten with the same WaehrungId share
    /// one GetId value.
    /// </summary>
    public override int GetId()
    {
        return WaehrungId;
    }

    public override void SetId(int id)
    {
        WaehrungId = id;
    }

    public bool IdEquals(AtrWaehrungOverview overview)
    {
        return WaehrungId == overview.WaehrungId && MandantId == overview.MandantId;
    }

    public int WaehrungId { get; set; }

    public int MandantId { get; set; }

   /// <summary>
   /// Kode is annotated for 1 to 99, and BezeichnungKurz below for 2 to 3 characters.
   /// </summary>
   [LocalizedRequired]
   [Display(Name = "Code")]
   [LocalizedRange(1,99)]
    public int Kode { get; set; }

    [LocalizedRequired]
    [Display(Name = "ISO-Code")]
    [LocalizedStringLength(3,MinimumLength = 2)]
    public string BezeichnungKurz { get; set; }

    [LocalizedRequired]
    [Display(Name = "Bezeichnung")]
    [LocalizedStringLength(20, MinimumLength = 2)]
    public string BezeichnungLang { get; set; }

    public ObservableCollection<AtrWaehrungsKurs> Kurses { get; set; }
}
