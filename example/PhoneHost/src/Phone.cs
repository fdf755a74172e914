// The phone's stand-in: starts the app as Android would (IPlatformApplication, MauiProgram.CreateMauiApp, the App's
// window and its lifecycle) and lets a user (the console or a test) see the screen, tap, type and go back.
using System.Reflection;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Networking;

namespace PhoneHost;

public sealed class Phone : IPlatformApplication
{
    static readonly MethodInfo sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!;
    static readonly BindablePropertyKey isFocused = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(null)!;

    readonly MainLoop loop = new();
    readonly Seams seams;
    readonly List<string> toasts = new();
    MauiApp mauiApp = null!;
    Application app = null!;
    Window window = null!;

    Phone(PhoneOptions options)
    {
        seams = new Seams(options);
        seams.Install(loop);
        Toast.Shown += (sender, e) =>
        {
            toasts.Add(((Toast)sender!).Text);
            Console.WriteLine("toast: " + ((Toast)sender!).Text);
        };
    }

    /// <summary>How long the app must stay quiet after a command before the screen is read (longer while a command runs).</summary>
    public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(250);
    public TimeSpan BusyQuiet { get; set; } = TimeSpan.FromSeconds(1);
    public TimeSpan Limit { get; set; } = TimeSpan.FromSeconds(30);

    public IServiceProvider Services => mauiApp.Services;
    public IApplication Application => app;
    public Window Window => window;
    public IReadOnlyList<string> OpenedUrls => seams.OpenedUrls;
    public IReadOnlyList<string> Toasts => toasts;
    public IReadOnlyList<Exception> Errors => loop.Errors;

    /// <summary>The phone's network: off, the app sees NetworkAccess.None and ConnectivityChanged.</summary>
    public bool Online
    {
        get => seams.NetworkAccess == NetworkAccess.Internet;
        set => loop.Invoke(() => seams.NetworkAccess = value ? NetworkAccess.Internet : NetworkAccess.None);
    }

    public static Task<Phone> StartAsync(string dataFolder) => StartAsync(new PhoneOptions { DataFolder = dataFolder });

    /// <summary>Starts the app (createApp: MauiProgram.CreateMauiApp unless given) and waits until it is idle.</summary>
    public static async Task<Phone> StartAsync(PhoneOptions options, Func<MauiApp>? createApp = null)
    {
        var phone = new Phone(options);
        await phone.Do(() =>
        {
            IPlatformApplication.Current = phone;
            // Shell's routes are process-wide: those of an app started before in this process (a test's) go
            typeof(Routing).GetMethod("Clear", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, null);
            phone.mauiApp = (createApp ?? PhoneApp.Create)();
            phone.app = (Application)phone.Services.GetRequiredService<IApplication>();
            var context = new MauiContext(new HostServices(phone.Services, new AnimationManager(new LoopTicker(phone.loop))));
            phone.window = (Window)((IApplication)phone.app).CreateWindow(new ActivationState(context));
            phone.window.Handler = new WindowHandler(context);
            // on a phone the app and the shown page have a handler too; the app's view models find their services through it
            phone.app.Handler = new WindowHandler(context);
            phone.window.PropertyChanged += (_, e) => { if (phone.window.Page is { Handler: null } page) page.Handler = new WindowHandler(context); };
            ((IWindow)phone.window).Created();
            ((IWindow)phone.window).Activated();
        });
        return phone;
    }

    public string Screen() => loop.Invoke(() => new ScreenText(window).ToString());

    public Task Tap(string text) => Do(() =>
    {
        // "[text]" is a button as the screen shows it (where a label says the same)
        var bracketed = text.Length > 2 && text[0] == '[' && text[^1] == ']';
        var target = Find(new ScreenText(window).Tappables.Where(t => !bracketed || t.Target is Button or ToolbarItem), bracketed ? text[1..^1] : text)
            ?? throw new InvalidOperationException("nothing to tap: " + text);
        switch (target)
        {
            case ShellSection tab:
                ((ShellItem)tab.Parent).CurrentItem = tab;
                return;
            case ToolbarItem item:
                ((IMenuItemController)item).Activate();
                return;
            case CheckBox box:
                box.IsChecked = !box.IsChecked;
                return;
            case Switch toggle:
                toggle.IsToggled = !toggle.IsToggled;
                return;
            case Button button:
                ((IButtonController)button).SendPressed();
                ((IButtonController)button).SendReleased();
                ((IButtonController)button).SendClicked();
                return;
        }
        // a label: the tap goes to the nearest tap gesture up the tree, or selects the list item it belongs to
        for (var element = (Element?)target; element != null; element = element.Parent)
        {
            if (element is not View view) continue;
            if (view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } gesture)
            {
                sendTapped.Invoke(gesture, [view, null]);
                return;
            }
            if (ScreenText.IsItem(view, out var listItem) && view.Parent is SelectableItemsView list)
            {
                list.SelectedItem = listItem;
                return;
            }
        }
        throw new InvalidOperationException("nothing happens on a tap on: " + text);
    });

    public Task Type(string field, string value) => Do(() =>
    {
        var input = Find(new ScreenText(window).Inputs.SelectMany(i => i.Names.OfType<string>().Select(name => (name, i.Input))), field)
            ?? throw new InvalidOperationException("no field: " + field);
        input.SetValue(isFocused, true);
        switch (input)
        {
            case InputView text:
                text.Text = value;
                break;
            case Picker picker:
                picker.SelectedIndex = picker.Items.IndexOf(Find(picker.Items.Select(i => (i, i)), value) ?? throw new InvalidOperationException("no choice: " + value));
                break;
            case DatePicker date:
                date.Date = DateTime.Parse(value);
                break;
        }
        input.SetValue(isFocused, false);
    });

    /// <summary>The pull-to-refresh gesture on the list on screen.</summary>
    public Task Refresh() => Do(() => (new ScreenText(window).Refreshable ?? throw new InvalidOperationException("nothing to pull")).IsRefreshing = true);

    /// <summary>The back button: closes the top popup, else goes to the page before.</summary>
    public Task Back() => Do(() =>
    {
        if (Popup.OpenPopups.Count > 0) Popup.OpenPopups[^1].Close();
        else window.Page?.SendBackButtonPressed();
    });

#if PHONE_APP
    /// <summary>A link the app handles (myapp://page/success|error|cancel, e.g. the payment provider sending the user back), as MainActivity passes it on.</summary>
    public Task OpenLink(string url) => Do(() => CommunityToolkit.Mvvm.Messaging.IMessengerExtensions.Send(CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default, new Prinevik.AppLinkReceivedMessage(url)));
#endif

    /// <summary>The app goes to the background and comes back.</summary>
    public Task Resume() => Do(() =>
    {
        ((IWindow)window).Deactivated();
        ((IWindow)window).Stopped();
        ((IWindow)window).Resumed();
        ((IWindow)window).Activated();
    });

    /// <summary>Waits until the app is idle (also after work it started by itself, e.g. timers or messages).</summary>
    public Task Settle() => Do(() => { });

    /// <summary>Waits until the screen shows the text (e.g. after the start-up download); false after the timeout.</summary>
    public async Task<bool> WaitFor(string text, TimeSpan timeout)
    {
        for (var end = DateTime.UtcNow + timeout; DateTime.UtcNow < end; await Settle())
            if (Screen().Contains(text, StringComparison.OrdinalIgnoreCase)) return true;
        return false;
    }

    static T? Find<T>(IEnumerable<(string Text, T Target)> candidates, string text) where T : class
    {
        var list = candidates.Where(c => c.Text != null).ToList();
        return list.FirstOrDefault(c => string.Equals(c.Text.Trim(), text.Trim(), StringComparison.OrdinalIgnoreCase)).Target
            ?? list.FirstOrDefault(c => c.Text.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase)).Target;
    }

    /// <summary>Runs the user's action on the main thread, then lets the app work until it is idle.</summary>
    async Task Do(Action action)
    {
        await loop.Invoke(() =>
        {
            action();
            return Task.FromResult(true);
        });
        await loop.WaitIdle(Quiet, BusyQuiet, Limit);
        // the phone shows the page the shell went to (e.g. a tab's): its OnAppearing runs before the screen is read
        if (loop.Invoke(() => Shell.Current is { CurrentPage: null } shell && ScreenText.CurrentPage(shell) != null))
            await loop.WaitIdle(Quiet, BusyQuiet, Limit);
    }
}
