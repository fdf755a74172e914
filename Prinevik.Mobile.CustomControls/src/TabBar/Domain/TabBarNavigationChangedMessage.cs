/*
 * Wraps an IPageType in a toolkit ValueChangedMessage for sending through the messenger.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Prinevik.Mobile.CustomControls.TabBar.Domain
{
    public sealed class TabBarNavigationChangedMessage(IPageType value) : ValueChangedMessage<IPageType>(value);
}
