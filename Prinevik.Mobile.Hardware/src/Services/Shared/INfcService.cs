/*
 * NFC reader contract that adds events for a detected tag and a cancelled scan.
 */
using System;

namespace Prinevik.Mobile.Hardware.Services.Shared;

public interface INfcService : IReader
{
    event EventHandler<TagInfo> OnTagDetected;
    event Action OnNfcScanCanceled;
}
