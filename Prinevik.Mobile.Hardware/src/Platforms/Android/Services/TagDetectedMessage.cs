using CommunityToolkit.Mvvm.Messaging.Messages;
using Android.Nfc;


namespace Prinevik.Mobile.Hardware.Platforms.Android.Services;

/// <summary>
/// Message that contains the Android tag
/// </summary>
public class TagDetectedMessage : ValueChangedMessage<Tag>
{
    /// <summary>
    /// Carries the raw Android tag from the activity's reader callback to NfcService.
    /// </summary>
    public TagDetectedMessage(Tag tag)
        : base(tag)
    {        
    }
}
