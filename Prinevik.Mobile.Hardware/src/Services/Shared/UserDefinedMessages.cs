namespace Prinevik.Mobile.Hardware.Services.Shared;

/// <summary>
/// The messages an NFC interaction shows; NfcConfiguration's default is a new instance.
/// </summary>
public class UserDefinedMessages
{
}
