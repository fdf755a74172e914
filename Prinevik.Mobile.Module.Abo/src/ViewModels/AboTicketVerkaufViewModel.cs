using Dralelin.DataTransferObjects.VertriebsSystem.Basis.Request;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Messages;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Tarife.Domain;
using Prinevik.Models;
using Prinevik.Mobile.Services;
using Plugin.Maui.ScreenSecurity;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Module.Abo.ViewModels;

public partial class AboTicketVerkaufViewModel : ViewModelBase, IRecipient<AccountStatusAboMessage>
{
}
