/*
 * View model for the subscription summary step, with no form fields or logic of its own.
 */
using Prinevik.Mobile.Module.Core.DynamicDataform;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZusammenfassung
{
    public class AboZusammenfassungViewModel : DynamicDataFormPropertyViewModel
    {
        public AboZusammenfassungViewModel()
        {
        }
    }
}
