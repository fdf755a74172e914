// The phone's stand-in: the window gets a handler with no platform view, only the MauiContext through which the
// app's elements find their services (MAUI looks up the animation manager that way), and animations tick on the
// main loop, so the app's TranslateTo/FadeTo run to their end.
using Microsoft.Maui.Animations;

namespace PhoneHost;

sealed class WindowHandler(IMauiContext context) : IViewHandler
{
    IView? IViewHandler.VirtualView => VirtualView as IView;
    public bool HasContainer { get => false; set { } }
    public object? ContainerView => null;
    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
    public void PlatformArrange(Rect frame) { }
    public IMauiContext? MauiContext => context;
    public object? PlatformView => null;
    public IElement? VirtualView { get; private set; }
    public void SetMauiContext(IMauiContext mauiContext) { }
    public void SetVirtualView(IElement view) => VirtualView = view;
    public void UpdateValue(string property) { }
    public void Invoke(string command, object? args = null) { }
    public void DisconnectHandler() => VirtualView = null;
}

sealed class HostServices(IServiceProvider services, IAnimationManager animations) : IServiceProvider
{
    public object? GetService(Type serviceType) => serviceType == typeof(IAnimationManager) ? animations : services.GetService(serviceType);
}

sealed class LoopTicker : ITicker
{
    readonly IDispatcherTimer timer;

    public LoopTicker(MainLoop loop)
    {
        timer = loop.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(16);
        timer.Tick += (_, _) => Fire?.Invoke();
    }

    public bool IsRunning => timer.IsRunning;
    public bool SystemEnabled => true;
    public int MaxFps { get; set; } = 60;
    public Action? Fire { get; set; }
    public void Start() => timer.Start();
    public void Stop() => timer.Stop();
}
