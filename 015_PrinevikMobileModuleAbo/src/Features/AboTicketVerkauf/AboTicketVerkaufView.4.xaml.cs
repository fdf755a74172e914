using Microsoft.Maui.Controls.Shapes;
using Prinevik.Mobile.Api.Tarife;
using Prinevik.Mobile.Api.STApi;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Modul.Base;
using Prinevik.Mobile.Session;
using stammdatenKategorie = Dralelin.DataTransferObjects.VertriebsSystem.Abo.Online.App.StammdatenKategorie;
using Prinevik.Mobile.CustomControls.v2;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.CustomControls;
using Telerik.Maui.Controls;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf
{
    public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
    {
    }
}
