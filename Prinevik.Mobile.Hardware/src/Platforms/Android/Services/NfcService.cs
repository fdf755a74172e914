/*
 * Runs one NFC read session. StartListening shows a reader popup and sets IsListening. The first
 * tag that then arrives as a TagDetectedMessage is handled on the main thread, which ends the
 * session and raises OnTagDetected with the tag ID converted by Hex.ByteArrayToString.
 */
using Prinevik.Mobile.Hardware.Services.Shared;
using Prinevik.Mobile.Hardware.Services;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using Briraria;
using Java.Lang;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using static Android.Nfc.NfcAdapter;
using Exception = System.Exception;

namespace Prinevik.Mobile.Hardware.Platforms.Android.Services
{
	public sealed partial class NfcService : INfcService, Hardware.Services.IReader
	{
		public event EventHandler<TagInfo>? OnTagDetected;
		public event EventHandler? PopupClosing;

		public event Action? OnNfcScanCanceled;

		public TaskCompletionSource<global::Android.Nfc.Tag>? NfcTag { get; set; } = null;

		public bool IsListening { get; private set; }

		public NfcService()
		{
			 WeakReferenceMessenger.Default.Register<TagDetectedMessage>(this, (_, message) =>
			{
				// Handling runs on the main thread, and tags that arrive by this path are always
				// flagged as NDEF.
				MainThread.BeginInvokeOnMainThread(() => OnTagFound(message.Value, true));
			});
		}

		public void StartListening()
		{
			try
			{
				var viewModel = new Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup.NfcReaderPopupViewModel(this);
				viewModel.Load();
				var popup = new Prinevik.Mobile.Hardware.CustomControls.NfcReaderPopup.NfcReaderPopupView(viewModel);

				Shell.Current.CurrentPage.ShowPopup(popup);
				// IsListening is set only after the popup is shown; if building or showing the
				// popup throws, the error is logged and incoming tags are ignored.
				IsListening = true;
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
			}
		}

		public void StopListening()
		{
			IsListening = false;
			PopupClosing.Raise(this, EventArgs.Empty);
		}

		private void OnTagFound(global::Android.Nfc.Tag tag, bool isNdef)
		{
			if (IsListening)
			{
				// StopListening clears IsListening first, so a second tag that arrives before the
				// popup closes is dropped and only one tag is reported per session.
				StopListening();
				var tagInfo = new TagInfo(Hex.ByteArrayToString(tag.GetId()),
					isNdef);
				OnTagDetected.Raise(this, tagInfo);
			}
		}

		private global::Android.OS.Bundle GetExtras()
		{
			global::Android.OS.Bundle extras = new global::Android.OS.Bundle();
			extras.PutInt(ExtraReaderPresenceCheckDelay, 5000);

			return extras;
		}
	}

}
