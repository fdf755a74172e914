/*
 * Wraps a received URI string as a message value, also stored in Uri.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Prinevik;

public sealed class AppLinkReceivedMessage : ValueChangedMessage<string>
{
    public string? Uri;

    public AppLinkReceivedMessage(string uri) : base(uri)
    {
        Uri = uri;
    }
}
