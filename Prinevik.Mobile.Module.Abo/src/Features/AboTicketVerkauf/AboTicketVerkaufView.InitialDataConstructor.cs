/*
 * Builds the ticket sales view, runs BestOfs, starts loading initial data without waiting, and
 * subscribes to keyboard messages; any exception thrown synchronously is logged rather than
 * rethrown.
 */
using System.Reflection;
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Abo.Features.Bestellung;
using Prinevik.Mobile.Module.Abo.Model;

namespace Prinevik.Mobile.Module.Abo.Features.AboTicketVerkauf;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AboTicketVerkaufView : ViewBase, IRecipient<KeyboardEvent>
{
    #region Konstruktor
    public AboTicketVerkaufView()
    {
        try
        {
            InitializeComponent();

            BestOfs();
            // The task is discarded, so the constructor returns before loading ends, and failures
            // carried by the task never reach this catch.
            _ = LadeInitialdatenAsync();

            WeakReferenceMessenger.Default.Register(this);
        }
        catch (Exception e)
        {
            LogHelper.Log(MethodInfo.GetCurrentMethod(), LogLevel.Error, e);
        }
    }


    #endregion
}
