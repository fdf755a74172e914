/*
 * Wraps one Verkehrsmittel value so TriasHandler can map it to a transport kind.
 */
namespace Prinevik.Mobile.Services.MaaS.Models
{
    public class VerkehrsmittelItem
    {
        public Verkehrsmittel Verkehrsmittel { get; set; }

        public VerkehrsmittelItem(Verkehrsmittel verkehrsmittel)
        {
            Verkehrsmittel = verkehrsmittel;
        }
    }
}
