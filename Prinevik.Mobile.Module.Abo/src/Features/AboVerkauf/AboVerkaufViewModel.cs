/*
 * Builds the subscription sales form as a group of six steps. Each injected step view model is
 * wrapped in a `DynamicGroupItem` with an image key and added to `DynamicGroupItems`. The order of
 * the `Add` calls is the order the steps sit in that list: owner, owner address, ticket user,
 * ticket user address, payment method and summary.
 */
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboAnschrift;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboInhaber;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzerAnschrift;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboTicketnutzer;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZahlungsmethode;
using Prinevik.Mobile.Module.Abo.Features.AboVerkauf.AboZusammenfassung;
using Prinevik.Mobile.Module.Core.DynamicDataform;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

namespace Prinevik.Mobile.Module.Abo.Features.AboVerkauf;

public class AboVerkaufViewModel : GroupDynamicDataFormPropertyViewModel
{
    /// <summary>
    /// Each parameter ends up in exactly one group item. Adding a step needs a new parameter and a
    /// matching `Add` call here, placed where the step belongs in the sequence. Both address steps
    /// use the same image key, "adressdaten".
    /// </summary>
    public AboVerkaufViewModel(
        AboInhaberViewModel aboInhaberViewModel,
        AboAnschriftViewModel aboAnschriftViewModel,
        AboTicketnutzerViewModel aboTicketnutzerViewModel,
        AboTicketnutzerAnschriftViewModel aboTicketnutzerAnschriftViewModel,
        AboZahlungsmethodeViewModel aboZahlungsmethodeViewModel,
        AboZusammenfassungViewModel aboZusammenfassungViewModel
        )
    {
        //DynamicGroupItem - Erweiterung hinzufügen
        //Abo - Eigentümer
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboInhaberViewModel,
            ImageSource = "kundendaten"
        });
        //Abo - Kontaktdaten
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboAnschriftViewModel,
            ImageSource = "adressdaten"
        });
        //Abo - Nutzer (Kundendaten des Nutzers)
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboTicketnutzerViewModel,
            ImageSource = "aboticketnutzer"
        });
        //Abo - Kontaktdaten des Nutzers
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboTicketnutzerAnschriftViewModel,
            ImageSource = "adressdaten"
        });
        //Abo - Zahlungsmethode
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboZahlungsmethodeViewModel,
            ImageSource = "zahlungsmethode"
        });
        //Abo - Zusammenfassung
        this.DynamicGroupItems.Add(new DynamicGroupItem()
        {
            ViewModel = aboZusammenfassungViewModel,
            ImageSource = "vertragsdaten"
        });
    }
}
