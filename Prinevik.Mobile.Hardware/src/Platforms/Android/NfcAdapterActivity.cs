/*
 * Turns on Android NFC reader mode for NFC-A tags while this activity is in the foreground and
 * turns it off again on pause. Each tag Android reports is forwarded as a TagDetectedMessage on
 * the default weak-reference messenger, which NfcService listens to.
 */
using Android.Content.PM;
using Android.Nfc;
using Microsoft.Maui;
using Prinevik.Mobile.Hardware.Platforms.Android.Services;
using CommunityToolkit.Mvvm.Messaging;

namespace Prinevik.Mobile.Hardware.Platforms.Android;

public class NfcAdapterActivity : MauiAppCompatActivity, NfcAdapter.IReaderCallback
{
	public TaskCompletionSource<Tag>? NfcTag { get; set; } = null;

	protected override void OnResume()
	{
		base.OnResume();

		try
		{
			// On a device without an NFC adapter GetDefaultAdapter returns null, so reader mode is
			// not enabled.
			NfcAdapter.GetDefaultAdapter(this)?.EnableReaderMode(this, this,
				NfcReaderFlags.NfcA,
				GetExtras());
		}
		catch (System.NotSupportedException e)
		{
			System.Console.WriteLine($"NotSupportedException " + e.Message);
		}


	}

	protected override void OnPause()
	{
		base.OnPause();
		try
		{
			NfcAdapter.GetDefaultAdapter(this)?.DisableReaderMode(this);
		}
		catch (System.NotSupportedException e)
		{
			System.Console.WriteLine($"NotSupportedException " + e.Message);
		}		
	}

	public void OnTagDiscovered(Tag? tag)
	{
		WeakReferenceMessenger.Default.Send(new TagDetectedMessage(tag!));
	}

	private global::Android.OS.Bundle GetExtras()
	{
		global::Android.OS.Bundle extras = new global::Android.OS.Bundle();
		// Android checks every 5000 ms whether the tag is still in the field.
		extras.PutInt(NfcAdapter.ExtraReaderPresenceCheckDelay, 5000);

		return extras;
	}
}
