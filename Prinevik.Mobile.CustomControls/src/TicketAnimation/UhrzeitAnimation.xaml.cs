/*
 * Keeps a label showing the current time, updated once per second by a timer whose callbacks are
 * passed to the UI thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace Prinevik.Mobile.CustomControls.TicketAnimation;

public partial class UhrzeitAnimation : ContentView
{
    private readonly Timer _timer;

    public UhrzeitAnimation()
    {
        InitializeComponent();
        _timer = new Timer(UpdateTime, null, TimeSpan.Zero, TimeSpan.FromSeconds(1));
    }

    private void UpdateTime(object? state)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Long time pattern in German culture, e.g. 14:05:09.
            UhrzeitLabel.Text = DateTime.Now.ToString("T", new CultureInfo("de-DE"));
        });
    }
}
