using Prinevik.Mobile.CustomControls.Popups.GenericPopup;
using Prinevik.Mobile.CustomControls.Popups.LoadingIndicatorPopup;
using Prinevik.Mobile.Module.Abo.Features.AboVertrag.Services;
using Prinevik.Mobile.Module.Core.Alert.Services;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.DataTransferObjects;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZusammenfassung
{
    /// <summary>
    /// Summary step of the purchase flow. It declares no form fields of its own.
    /// </summary>
    public class AboZusammenfassungViewModel : DynamicDataFormPropertyViewModel
    {
        public AboZusammenfassungViewModel()
        {
        }
    }
}
