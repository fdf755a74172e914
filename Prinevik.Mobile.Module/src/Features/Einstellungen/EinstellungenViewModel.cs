/*
 * Exposes the option types registered under OptionCategory.Einstellungen and re-initializes
 * settings whenever the current account changes to a non-null one.
 */
using CommunityToolkit.Mvvm.Messaging;
using Prinevik.Mobile.Messages;
using Prinevik.Mobile.Module.Base;
using Prinevik.Mobile.Module.Models;
using Prinevik.Mobile.Module.Services;

namespace Prinevik.Mobile.Module.Features.Einstellungen;

public class EinstellungenViewModel : BaseOptionsViewModel, IRecipient<CurrentAccountChangedMessage>
{
    public EinstellungenViewModel()
    {
        // The weak-reference messenger delivers account-change messages to Receive without itself
        // keeping this instance alive.
        WeakReferenceMessenger.Default.Register(this);
    }

    protected override IEnumerable<Type> GetOptions()
    {
        return SettingsOptionRegistry.GetOptionsFor(OptionCategory.Einstellungen);
    }

    public void Receive(CurrentAccountChangedMessage account)
    {
        if(account.Value is not null)
            InitializeSettings();
    }
}
