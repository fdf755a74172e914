// Stand-in for the package CommunityToolkit.Maui: a popup shown over a page; without a screen it is listed in OpenPopups.
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;

namespace CommunityToolkit.Maui.Views;

[ContentProperty(nameof(Content))]
public class Popup : VisualElement
{
    static readonly List<Popup> openPopups = new();
    TaskCompletionSource<object?>? result;
    View? content;

    /// <summary>The popups shown and not closed yet, the topmost last (for a host that shows them).</summary>
    public static IReadOnlyList<Popup> OpenPopups => openPopups;

    /// <summary>Raised when a popup opens or closes; the sender is that popup.</summary>
    public static event EventHandler? OpenPopupsChanged;

    public View? Content
    {
        get => content;
        set
        {
            if (content != null) RemoveLogicalChild(content);
            content = value;
            if (value != null) AddLogicalChild(value);
            OnPropertyChanged();
        }
    }

    public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;
    public LayoutAlignment VerticalOptions { get; set; } = LayoutAlignment.Center;
    public LayoutAlignment HorizontalOptions { get; set; } = LayoutAlignment.Center;
    public Color Color { get; set; } = Colors.White;

    internal Task<object?> Show(Page page)
    {
        Parent = page;
        result = new TaskCompletionSource<object?>();
        openPopups.Add(this);
        OpenPopupsChanged?.Invoke(this, EventArgs.Empty);
        return result.Task;
    }

    public void Close(object? result = null) => _ = CloseAsync(result);

    public Task CloseAsync(object? result = null)
    {
        if (openPopups.Remove(this)) OpenPopupsChanged?.Invoke(this, EventArgs.Empty);
        this.result?.TrySetResult(result);
        return Task.CompletedTask;
    }
}

public static class PopupExtensions
{
    /// <summary>Shows the popup over the page; the task ends with the result the popup is closed with.</summary>
    public static Task<object?> ShowPopupAsync<TPopup>(this Page page, TPopup popup) where TPopup : Popup => popup.Show(page);

    public static void ShowPopup<TPopup>(this Page page, TPopup popup) where TPopup : Popup => popup.Show(page);
}
