// Stand-in for the package CommunityToolkit.Maui: a short message; without a screen it is handed to Shown.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast
{
    /// <summary>Raised when a toast is shown; the sender is that toast (for a host that shows it).</summary>
    public static event EventHandler? Shown;

    public string Text { get; private init; } = "";

    public static Toast Make(string message, ToastDuration duration = ToastDuration.Short) => new() { Text = message };

    public Task Show()
    {
        Shown?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }
}
