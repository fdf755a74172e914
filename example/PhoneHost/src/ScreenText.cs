// The phone's stand-in: the screen as text. Walks the visual tree of the window's page (or the topmost popup) and
// writes one line per thing a user sees, keeping what can be tapped (by its text) or typed into (by its name).
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using CommunityToolkit.Maui.Views;
using SimpleToolkit.SimpleShell;

namespace PhoneHost;

sealed class ScreenText
{
    // the item views realised from a list's ItemTemplate, kept so that a tap reaches the view that was shown
    static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> realised = new();
    static readonly ConditionalWeakTable<View, object> itemOf = new();

    readonly StringBuilder text = new();
    string indent = "";
    string? lastLabel;

    /// <summary>Texts a user can tap: labels, buttons, toolbar and tab items, "#n" of check boxes and switches.</summary>
    public readonly List<(string Text, object Target)> Tappables = new();

    /// <summary>Fields a user can type into, with the names they answer to (number, AutomationId, x:Name, placeholder, header).</summary>
    public readonly List<(string[] Names, View Input)> Inputs = new();

    /// <summary>The list on screen that a pull refreshes.</summary>
    public RefreshView? Refreshable;

    public ScreenText(Window window)
    {
        if (Popup.OpenPopups.Count > 0)
        {
            Line("(popup)");
            Walk(Popup.OpenPopups[^1].Content);
        }
        else Walk(window.Page);
    }

    public override string ToString() => text.ToString();

    public static Page? CurrentPage(Shell shell)
    {
        if (shell.CurrentPage == null && shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();
        return shell.CurrentPage;
    }

    void Line(string line) => text.Append(indent).AppendLine(line);

    void Tappable(string? label, object target, string? shown = null)
    {
        if (string.IsNullOrWhiteSpace(label)) return;
        Line(shown ?? label);
        Tappables.Add((label, target));
    }

    string Input(View input, string shown, params string?[] names)
    {
        var number = (Inputs.Count + 1).ToString();
        Inputs.Add(([number, "#" + number, input.AutomationId, input.StyleId, .. names, lastLabel], input));
        return $"<{number}> " + shown;
    }

    void Walk(Element? element)
    {
        if (element == null || element is VisualElement { IsVisible: false }) return;
        switch (element)
        {
            case SimpleShell { RootPageContainer: { } container }:
                Walk(container);
                return;
            case Shell shell:
                Walk(CurrentPage(shell));
                if (shell.CurrentItem is { Items.Count: > 1 } tabs)
                {
                    Line("tabs:");
                    foreach (var tab in tabs.Items)
                        Tappable(tab.Title, tab, (tab == tabs.CurrentItem ? " *" : "  ") + tab.Title);
                }
                return;
            case SimpleNavigationHost:
                Walk(Shell.Current == null ? null : CurrentPage(Shell.Current));
                return;
            case Page page:
                if (!string.IsNullOrEmpty(page.Title)) Line("== " + page.Title + " ==");
                foreach (var item in page.ToolbarItems) Tappable(item.Text, item, "[" + item.Text + "]");
                break;
            case Label label:
                lastLabel = label.FormattedText?.ToString() ?? label.Text;
                Tappable(lastLabel, label);
                return;
            case Button button:
                Tappable(button.Text, button, "[" + button.Text + "]");
                return;
            case InputView field:
                var shown = field is Entry { IsPassword: true } ? new string('*', field.Text?.Length ?? 0) : field.Text;
                // a label laid over the field in its grid cell (a floating placeholder) names it as a placeholder does
                var placeholder = string.IsNullOrEmpty(field.Placeholder) ? (field.Parent as Grid)?.Children.OfType<Label>()
                    .FirstOrDefault(l => Grid.GetRow(l) == Grid.GetRow(field) && Grid.GetColumn(l) == Grid.GetColumn(field))?.Text : field.Placeholder;
                Line(Input(field, $"{(string.IsNullOrEmpty(placeholder) ? lastLabel : placeholder)}: {shown}", placeholder));
                return;
            case Picker picker:
                Line(Input(picker, $"{picker.Title ?? lastLabel}: {picker.SelectedItem} (choose: {string.Join(" | ", picker.Items)})", picker.Title));
                return;
            case DatePicker date:
                Line(Input(date, $"{lastLabel}: {date.Date:d}"));
                return;
            case CheckBox or Switch:
                var on = element is CheckBox box ? box.IsChecked : ((Switch)element).IsToggled;
                var number = "#" + (Tappables.Count(t => t.Text.StartsWith('#')) + 1);
                Tappable(number, element, (on ? "[x] " : "[ ] ") + number);
                return;
            case RefreshView refresh:
                Refreshable = refresh;
                break;
            case ItemsView list:
                Items(list);
                return;
        }
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().ToList())
            Walk(child);
    }

    void Items(ItemsView list)
    {
        var views = realised.GetOrCreateValue(list);
        View? Realise(object item, DataTemplate? template)
        {
            if (views.TryGetValue(item, out var view)) return view;
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, list);
            if (template?.CreateContent() is not View created) return null;
            created.BindingContext = item;
            created.Parent = list;
            itemOf.AddOrUpdate(created, item);
            return views[item] = created;
        }

        var structured = list as StructuredItemsView;
        if (structured?.Header is { } header) Walk(header as View ?? Realise(header, structured.HeaderTemplate) ?? new Label { Text = header.ToString() });
        var items = list.ItemsSource?.Cast<object>().ToList() ?? [];
        foreach (var item in items)
        {
            var saved = indent;
            Line("-");
            indent += "  ";
            Walk(Realise(item, list.ItemTemplate) ?? new Label { Text = item.ToString() });
            indent = saved;
        }
        if (items.Count == 0 && list.EmptyView is { } empty) Walk(empty as View ?? Realise(empty, list.EmptyViewTemplate) ?? new Label { Text = empty.ToString() });
        if (structured?.Footer is { } footer) Walk(footer as View ?? Realise(footer, structured.FooterTemplate) ?? new Label { Text = footer.ToString() });
    }

    /// <summary>The list item that the view was realised for, if it is one.</summary>
    public static bool IsItem(View view, out object? item) => itemOf.TryGetValue(view, out item);
}
