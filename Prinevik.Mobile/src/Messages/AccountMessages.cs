using CommunityToolkit.Mvvm.Messaging.Messages;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Messages;

/// <summary>
/// Sent when a user logs in (the new account) or out (null).
/// </summary>
public sealed class CurrentAccountChangedMessage(Account? account) : ValueChangedMessage<Account?>(account)
{
}

public sealed class WebLoginStatusChangedMessage(WebLoginStatus status) : ValueChangedMessage<WebLoginStatus>(status)
{
}
