/*
 * Shows an AboTicket page and its view model. While the page is visible, screen-security
 * protection is on, and it is switched off when the page disappears. The view model gets the
 * ticket, title and price flag from Shell navigation query attributes. It derives visibility flags
 * for the optional ticket fields from the ticket, and Init sets a fixed notice text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Models;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicket;

public partial class AboTicketView : ViewBase
{
    private readonly IScreenSecurity screenSecurity;

    public AboTicketView(AboTicketViewModel viewModel, IScreenSecurity screenSecurity) : base(viewModel)
    {
        InitializeComponent();
        this.screenSecurity = screenSecurity;
        this.BindingContext = viewModel;
    }

    protected override void OnAppearing()
    {
        // Protection is switched on before base handling, and it is paired with the deactivation
        // in OnDisappearing so it does not stay on after the page leaves.
        screenSecurity.ActivateScreenSecurityProtection();
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        screenSecurity.DeactivateScreenSecurityProtection();
        base.OnDisappearing();
    }
}

public partial class AboTicketViewModel : ViewModelBase, IQueryAttributable
{
    /// <summary>
    /// Setting Ticket also raises change notifications for the three computed visibility
    /// properties, because they read from it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPreisstufeVisible))]
    [NotifyPropertyChangedFor(nameof(IsVerbindungVisible))]
    [NotifyPropertyChangedFor(nameof(IsInformationVisible))]
    private Prinevik.Mobile.Module.Abo.Models.AboTicket ticket;
    [ObservableProperty]
    private bool isPreisVisible;
    [ObservableProperty]
    private string hinweisText;

    public bool IsPreisstufeVisible => !string.IsNullOrEmpty(Ticket?.Preisstufe);
    /// <summary>
    /// Both tariff zones must be non-empty, so a ticket with only a start zone hides the
    /// connection.
    /// </summary>
    public bool IsVerbindungVisible => !string.IsNullOrEmpty(Ticket?.StartTarifgebiet) && !string.IsNullOrEmpty(Ticket?.ZielTarifgebiet);
    public bool IsInformationVisible => !string.IsNullOrEmpty(Ticket?.ProduktHinweisText);

    public override Task Init()
    {
        InitHinweisText();
        return base.Init();
    }

    private void InitHinweisText()
    {
        HinweisText = "Nicht übertragbar. Nur gültig mit amtlichem Lichtbildausweis. Gilt im " +
            "angegebenen Gültigkeitszeitraum deutschlandweit in allen Verkehrsmitteln des " +
            "Öffentlichen Personennahverkehrs in der 2. Klasse. Die Nutzung " +
            "des Fernverkehrs ist ausgeschlossen. Keine Mitnahmeregelung.";
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // An empty query leaves the current ticket, title and flag as they are.
        if (query.Count == 0)
            return;

        // A non-empty query must hold all three keys. A missing key throws KeyNotFoundException,
        // and a wrongly typed Ticket or IsPreisVisible throws InvalidCastException. Titel becomes
        // null if it is not a string.
        Ticket = (Prinevik.Mobile.Module.Abo.Models.AboTicket)query["Ticket"];
        Titel = query["Titel"] as string;
        IsPreisVisible = (bool)query["IsPreisVisible"];

        OnPropertyChanged(nameof(Ticket));
        OnPropertyChanged(nameof(Titel));
        OnPropertyChanged(nameof(IsPreisVisible));
    }
}
