using CommunityToolkit.Mvvm.Messaging.Messages;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Services.Customer.Domain;

/// <summary>
/// Falls der Kunde nachträglich die Kundennummer wegen zusätzlicher TAN hinzugefügt hat.
/// </summary>
/// <param name="account"></param>
public sealed class AccountVerifiedMessage(Account? account) : ValueChangedMessage<Account?>(account);
